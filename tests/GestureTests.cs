/*
 * Covers hyper mode: a right click turns it on, and strokes dragged in world or screen space are
 * read as gestures or recorded as templates. A circle sends the snake to hide in a rock, a zigzag
 * rattles and pauses the game, and a line builds a path the line creature carries the snake along.
 * The helpers build strokes as point arrays for Play.Drag and Play.DragScreen. Ride moves the
 * creature onto each path point and sends it the trigger message itself.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GestureTests
{
	/// <summary>
	/// Returns steps+1 points starting straight above the centre and going clockwise, so one full
	/// turn ends on the first point; with 32 steps, point 8 lies radius units right of the centre.
	/// </summary>
	static Vector3[] Circle(Vector3 centre, float radius, int steps, float turns = 1)
	{
		return Enumerable.Range(0, steps + 1).Select(i => centre + new Vector3(
			radius * (float)Math.Sin(2 * Math.PI * turns * i / steps), radius * (float)Math.Cos(2 * Math.PI * turns * i / steps), 0)).ToArray();
	}

	/// <summary>Straight legs of the given length, alternately up-right and down-right, a quarter unit a frame.</summary>
	static Vector3[] ZigZag(Vector3 start, int legs, float leg)
	{
		// The captured p advances once per step, so each point continues from the previous one;
		// each step is 0.25 units at 45 degrees, and ZigZag(start, 5, 3.25) gives 13 steps a leg,
		// 66 points with the start.
		Vector3 p = start;
		return Enumerable.Range(0, legs).SelectMany(l => Enumerable.Range(0, (int)(leg / 0.25f)).Select(i =>
			p += new Vector3(0.25f * 0.7071f, (l % 2 == 0 ? 0.25f : -0.25f) * 0.7071f, 0))).ToList().Prepend(start).ToArray();
	}

	static void RightClick()
	{
		// The third argument holds the right button for one frame; the following frame releases
		// it.
		Input.SetMouse(new Vector3(10, 10, 0), false, true);
		Host.Frame();
		Input.SetMouse(new Vector3(10, 10, 0), false);
		Host.Frame();
	}

	/// <summary>The line creature reaches each path point in turn, as physics would tell it; a rider given must stay on it.</summary>
	static void Ride(CreatureMovement creature, PathCreator path, PlayerMovement rider = null)
	{
		// The points are copied first because each is destroyed once reached, which the loop
		// asserts.
		foreach (Transform point in path.PointList.Take(path.PointNumber).ToArray())
		{
			creature.transform.position = point.position;
			// A rider parented to the creature must already stand on each point.
			if (rider != null) Assert.Equal(point.position, rider.transform.position);
			Host.Send(creature, "OnTriggerEnter", point.GetComponent<Collider>());
			Host.Frame();
			Assert.True(point == null);
		}
	}

	[Fact]
	public void HyperModeGesturesHideAndRattle()
	{
		Game.Begin();
		PlayerMovement snake = Game.Snake;
		Assert.False(Game.GS.GestureFeedback.reRockButton.enabled || Game.GS.GestureFeedback.reRattleButton.enabled);
		// The right click turns hyper mode on and slows time to 0.25.
		RightClick();
		Assert.Equal(HyperState.on, snake.HS);
		Assert.Equal(0.25f, UnityEngine.Time.timeScale);
		Assert.True(Game.GS.MatrixModeFX.Fisheye.enabled && Game.GS.MatrixModeFX.ColorCorrectionCurves.enabled);
		Assert.True(snake.cMatrixCamera.enabled);

		Play.Drag(Circle(new Vector3(0, 1.5f, 0), 1.2f, 32));
		DrawDots dots = Scenes.Find<DrawDots>("DrawDots");
		// The circle leaves between 8 and iDotLimit-1 dots, is recognised and sends the snake
		// toward the rock.
		Assert.InRange(dots.index, 8, dots.iDotLimit - 1);
		Assert.True(Game.GS.CompareGestures.bGesture);
		Assert.True(Game.GS.GestureFeedback.reRockButton.enabled);
		Assert.True(snake.bMoveToRock);
		Assert.True(Game.Sound.Gesture.isPlaying);
		Ride(Scenes.Find<CreatureMovement>("LineCreature"), Scenes.Find<PathCreator>("PathCreator"));
		Play.Land(snake);
		Host.Seconds(0.5f);
		Assert.True(snake.bInRock);
		Game.Swipe(0, 100);
		Assert.False(snake.bInRock);
		Assert.True(snake.bAttack);

		Game.Begin();
		RightClick();
		Play.Drag(ZigZag(new Vector3(-6, 0, 0), 5, 3.25f));
		// Five legs of 3.25 units leave exactly 20 dots, and the rattle pauses the game.
		Assert.Equal(20, Scenes.Find<DrawDots>("DrawDots").index);
		Assert.True(Game.GS.GestureFeedback.reRattleButton.enabled);
		Assert.True(Game.Sound.Rattle.isPlaying);
		Assert.True(Game.UI.GAMEPAUSED);

		Game.Begin();
		RightClick();
		Play.TakeOff(Game.Snake);
		Play.Land(Game.Snake);
		// Landing, or staying on the ground, in hyper mode leaves the snake kinematic, attacking
		// and not grounded.
		Assert.Equal(HyperState.line, Game.Snake.HS);
		Assert.True(Game.Snake.rigidbody.isKinematic && Game.Snake.bAttack && !Game.Snake.bTouchingGround);

		Game.Begin();
		RightClick();
		Play.TakeOff(Game.Snake);
		Host.Send(Game.Snake, "OnTriggerStay", GameObject.Find("Ground").GetComponent<Collider>());
		Assert.True(Game.Snake.rigidbody.isKinematic && Game.Snake.bAttack && !Game.Snake.bTouchingGround);
	}

	[Fact]
	public void StrokesAreRatedByReachClosureAndTurns()
	{
		Game.Begin();
		DrawDots dots = Scenes.Find<DrawDots>("DrawDots");
		Gesture Rate(params Vector3[] stroke)
		{
			RightClick();
			Play.Drag(stroke);
			// Copies the fields so each result is kept whatever later strokes do to dots.gesture.
			return new Gesture { FarthestDistance = dots.gesture.FarthestDistance, bAllCurves = dots.gesture.bAllCurves, Sharps = dots.gesture.Sharps, bStartAndEndTouch = dots.gesture.bStartAndEndTouch };
		}
		Gesture circle = Rate(Circle(new Vector3(0, 1.5f, 0), 1.2f, 32));
		Assert.Equal(2.4f, circle.FarthestDistance, 1);
		Assert.True(circle.bStartAndEndTouch && circle.bAllCurves);
		Assert.Equal(0, circle.Sharps);

		// Two 2-unit legs of eight 0.25 steps each end level with the start, 2 × 8 × 0.25 × 0.7071
		// ≈ 2.83 units away, with one sharp turn at the peak.
		Gesture vee = Rate(ZigZag(new Vector3(-2, 1, 0), 2, 2));
		Assert.False(vee.bStartAndEndTouch || vee.bAllCurves);
		Assert.Equal(1, vee.Sharps);
		Assert.Equal(2.83f, vee.FarthestDistance, 1);

		// Three points 0.3 units apart leave a single dot, marked as a curve.
		Gesture dash = Rate(new Vector3(0, 1, 0), new Vector3(0.3f, 1, 0), new Vector3(0.6f, 1, 0));
		Assert.Equal(1, dots.index);
		Assert.Equal(0, dash.Sharps);
		Assert.Equal(ActionType.curve, dots.atDots[0]);
	}

	[Fact]
	public void LineCreatureRidesThePathPointByPoint()
	{
		Game.Begin();
		PlayerMovement snake = Game.Snake;
		PathCreator path = Scenes.Find<PathCreator>("PathCreator");
		CreatureMovement creature = Scenes.Find<CreatureMovement>("LineCreature");
		RightClick();
		Vector3 from = snake.transform.position;
		// Forty points stepping (0.1, 0.04) from the snake, 3.9 by 1.56 units in all.
		Play.Drag(Enumerable.Range(0, 40).Select(i => from + new Vector3(i * 0.1f, 0.04f * i, 0)).ToArray());
		Assert.Equal(HyperState.line, snake.HS);
		Assert.Same(creature.transform, snake.transform.parent);
		Transform[] points = path.PointList.Take(path.PointNumber).ToArray();
		Assert.InRange(points.Length, 3, 8);
		Assert.True(creature.move);
		Ride(creature, path, snake);
		// After the last point the snake leaves hyper mode, is unparented and falls, and time runs
		// at 1 again.
		Assert.Equal(HyperState.off, snake.HS);
		Assert.Null(snake.transform.parent);
		Assert.True(snake.bFalling);
		Assert.Equal(1, UnityEngine.Time.timeScale);
	}

	[Fact]
	public void SavedTemplateIsRecognisedAgain()
	{
		Scenes.Start(5);
		Host.Frame();
		gestureRecognizer recognizer = Scenes.Find<gestureRecognizer>("GestureRecorder");
		gestureTemplates templates = recognizer.gestureTemplates;
		// 0.95 of a turn in 40 steps, so the stroke stays open.
		Vector3[] Stroke(Vector3 centre, float radius) { return Circle(centre, radius, 40, 0.95f); }

		Play.DragScreen(Stroke(new Vector3(200, 150, 0), 80));
		Assert.False(recognizer.bMatch);
		Assert.Equal(1, recognizer.recordDone);
		// The typed name fills the next text field; GUI buttons see a tap at (475,360) as y 280,
		// since GUI measures y down from the top of the 640-pixel screen.
		GUILayout.typed = "circle";
		Play.DragScreen(new Vector3(475, 360, 0));
		UnityScript.Lang.Array points = Scenes.Find<gesture>("GestureRecorder").pointArr;
		int tapped = points.length;
		// The tap adds no points to the stroke over the next frames.
		Host.Frames(3);
		Assert.Equal(tapped, points.length);
		Assert.Equal(0, recognizer.recordDone);
		Assert.Equal("circle", templates.TemplateNames[0]);
		Assert.Equal(recognizer.iPoints, ((UnityScript.Lang.Array)templates.Templates[0]).length);

		// A larger circle elsewhere on screen still matches the saved template.
		Play.DragScreen(Stroke(new Vector3(750, 200, 0), 150));
		Assert.True(recognizer.bMatch);
		Assert.Equal(0, recognizer.recordDone);

		Play.DragScreen(Enumerable.Range(0, 30).Select(i => new Vector3(100 + i * 10, 100 + i * 5, 0)).ToArray());
		Assert.False(recognizer.bMatch);
		Assert.Equal(1, recognizer.recordDone);
		// The tap at (535,360) clears recordDone without saving, so one template remains.
		Play.DragScreen(new Vector3(535, 360, 0));
		Assert.Equal(0, recognizer.recordDone);
		Assert.Equal(1, templates.Templates.length);
	}
}
