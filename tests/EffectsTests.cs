/*
 * Drives the game's small display effects through the host and checks the state each leaves in
 * renderers, transforms and text: HUD counters, clock and timer, enemy row, smoke, flashes,
 * predator signs, gesture feedback, pointer followers, out-of-bounds arrows and menu decorations.
 * Each test starts a scene, advances time with Host.Frame, Frames or Seconds, and reads fields
 * directly, so the assertions pin the exact numbers the scripts produce.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	/// <summary>
	/// A rotation counts as turned once the quaternion's w drops below 0.9999; with a positive w,
	/// the cosine of half the angle, that is a turn of more than about 1.6 degrees.
	/// </summary>
	static bool Turned(Component c) { return c.transform.rotation.w < 0.9999f; }

	[Fact]
	public void HudEffectsCountShowAndGo()
	{
		Game.Begin();
		Assert.Null(GameObject.Find("PrefabInProgress"));
		HyperModeUI hyper = Scenes.Find<HyperModeUI>("HyperModeUI");
		// Two shows before any reset make the count "2", and the position follows the last point:
		// (-5,-2,0) moved by (1,1,-7).
		hyper.Show(new Vector3(5, 4, 0));
		hyper.Show(new Vector3(-5, -2, 0));
		Assert.Equal("2", hyper.tmFlash.text);
		Assert.Equal(new Vector3(-4, -1, -7), hyper.transform.position);
		// After 1.6 seconds the HUD hides itself and its count is back to zero.
		Host.Seconds(1.6f);
		Assert.False(hyper.gameObject.activeSelf);
		Assert.Equal(0, hyper.count);

		TextMesh clock = Scenes.Find<TextMesh>("Time");
		int seconds = int.Parse(clock.text);
		Host.Seconds(2);
		// Two seconds of host time raise the clock text by exactly 2.
		Assert.Equal("" + (seconds + 2), clock.text);
		TimerCircle circle = Scenes.Find<TimerCircle>("TimerCircle");
		// With both times set to 2, one second moves the texture offset to 0.4, checked to two
		// decimals.
		circle.fTime = circle.fTotalTime = 2;
		Host.Seconds(1);
		Assert.Equal(0.4f, circle.renderer.material.mainTextureOffset.x, 2);

		StringOfEnemies row = Scenes.Find<StringOfEnemies>("StringOfEnemies");
		row.AddToString(EnemyType.RedBird);
		Assert.Equal(1, Game.Count("PreyIcon3(Clone)"));
		Assert.Equal(-5.5f, row.trPosition.position.x);

		// A 60-pixel swipe leaves one Smoke clone, which shows its third texture three frames
		// later and is gone within 0.3 more seconds.
		Game.Swipe(60, 0);
		TextureAnimate smoke = Host.Live().Single(g => g.name == "Smoke(Clone)").GetComponent<TextureAnimate>();
		Host.Frames(3);
		Assert.Same(smoke.txTexture[2], smoke.renderer.material.mainTexture);
		Host.Seconds(0.3f);
		Assert.Equal(0, Game.Count("Smoke(Clone)"));

		Game.Snake.bFlash = true;
		Transform prefab = Game.UI.trMultiplierFlash;
		// The flash is built from the UI's prefab by hand and given the player, so that its
		// TurnOff has a player whose bFlash it clears.
		GameObject flash = ((Transform)Object.Instantiate(prefab, prefab.position, prefab.rotation)).gameObject;
		flash.GetComponent<MultiplierFlash>().PlayerMovement = Game.Snake;
		Host.Send(flash.transform, "TurnOff");
		// PauseGame sent to an enemy's flash child leaves the time scale at 0 after the next
		// frame.
		Host.Send(Game.Spawn(EnemyType.GreyBird).trEnemyFlash, "PauseGame");
		Host.Frame();
		Assert.False(Game.Snake.bFlash);
		Assert.True(flash == null);
		Assert.Equal(0, UnityEngine.Time.timeScale);
	}

	[Fact]
	public void PredatorSignsStageAndFade()
	{
		Game.Begin();
		HunterTexture sign = Game.GS.Hunter.HunterTexture;
		// Three calls in a row each play the next rock clip, from 1stRock to 3rdRock.
		string[] clips = Enumerable.Range(0, 3).Select(i => { sign.ShowTexture(); return sign.animation.lastPlayed; }).ToArray();
		Assert.Equal(new[] { "1stRock", "2ndRock", "3rdRock" }, clips);
		Game.GS.Hunter.bWait = false;
		sign.StartFlash();
		// Two colour samples 0.13 seconds apart must differ, which detects the flash without
		// fixing its colours.
		Host.Seconds(0.13f);
		Color first = sign.renderer.material.color;
		Host.Seconds(0.13f);
		Assert.NotEqual(first, sign.renderer.material.color);
		sign.HideTexture();
		Assert.False(sign.renderer.enabled);
		Assert.Equal(sign.v3HidePos, sign.transform.position);
		Transform prefab = Game.GS.Hunter.trHunterRunAway;
		GameObject runAway = ((Transform)Object.Instantiate(prefab, prefab.position, prefab.rotation)).gameObject;
		Host.Send(runAway.transform, "Destroy");
		Host.Frame();
		Assert.True(runAway == null);

		GestureFeedback feedback = Game.GS.GestureFeedback;
		// Half a second after Show the alpha is about 0.8; by 1.6 seconds the button is off and
		// the alpha below 0.6.
		Host.Call(feedback, "Show", "Rattle");
		Assert.True(feedback.reRattleButton.enabled);
		Host.Seconds(0.5f);
		Assert.Equal(0.8f, feedback.renderer.material.color.a, 1);
		Host.Seconds(1.1f);
		Assert.False(feedback.reRattleButton.enabled);
		Assert.True(feedback.renderer.material.color.a < 0.6f);
	}

	[Fact]
	public void FollowersTrackPointerPlayerAndBounds()
	{
		Game.Begin();
		Vector3 at = new Vector3(2, 1, 0);
		Input.SetMouse(Play.Screen(at), false);
		Input.SetTouches(new Touch(Play.Screen(at), new Vector2(0, 0), TouchPhase.Stationary));
		Host.Frame();
		Assert.Equal(at, Scenes.Find("PathCreator").transform.position);
		Assert.Equal(at, Scenes.Find("MenuTouchController").transform.position);
		Input.SetTouches();
		Host.Frame();
		// Once no touch remains, the menu controller is parked at (1000,1000,1000).
		Assert.Equal(new Vector3(1000, 1000, 1000), Scenes.Find("MenuTouchController").transform.position);

		Vector3 from = Play.Screen(Game.Snake.transform.position);
		Input.SetMouse(from, true);
		Host.Frame();
		Input.SetMouse(from + new Vector3(0, 64, 0), true);
		Host.Frames(2);
		LookAtMouse look = Game.GS.LookAtMouse;
		Assert.Equal(0, Vector3.Angle(new Vector3(0, 1, 0), look.transform.forward), 1);
		Assert.Equal(look.transform.forward, Scenes.Find("JumpArrow").transform.forward);
		Input.SetMouse(from, false);
		Host.Frame();

		Game.Snake.transform.position = new Vector3(3, 6, 0);
		OutOfBounds bounds = Scenes.Find<OutOfBounds>("OutOfBounds");
		Assert.False(bounds.goArrow.activeSelf);
		// Contact and one frame show the arrow at the snake's x of 3 and the second arrow at its y
		// of 6; OnTriggerExit hides it at once, without a frame.
		Play.Contact(bounds, Game.Snake);
		Host.Frame();
		Assert.True(bounds.goArrow.activeSelf);
		Assert.Equal(3, bounds.goArrow.transform.position.x);
		Assert.Equal(6, Scenes.Find("OutOfBoundsArrow1").transform.position.y);
		Host.Send(bounds, "OnTriggerExit", Game.Snake.GetComponent<Collider>());
		Assert.False(bounds.goArrow.activeSelf);
	}

	[Fact]
	public void MenuDecorationsTurnTintAndSwitch()
	{
		Scenes.Start(1);
		Host.Seconds(1.5f);
		Assert.True(Turned(Scenes.Find("Sun").transform));
		Assert.NotEqual(Color.white, Scenes.Find("Title").GetComponent<Renderer>().material.color);
		MaterialTexture background = Scenes.Find<MaterialTexture>("Background");
		Assert.Same(background.txTexture, background.renderer.material.mainTexture);
		Assert.Equal(background.cColorChange, background.renderer.material.color);
		LogoAnimate logo = Scenes.Find<LogoAnimate>("Logo");
		Assert.False(Turned(logo));
		logo.Animate();
		Host.Frames(3);
		Assert.True(Turned(logo));
		Assert.True(logo.fRotateAmount < 0);
		MenuController menus = Scenes.Find<MenuController>("MenuController");
		// Menu 3 hides the menu camera, and going back to menu 1 restores it.
		menus.SwitchMenu(3);
		Assert.True(menus.goMenu3.activeSelf && !menus.goMenuCamera.activeSelf);
		menus.SwitchMenu(1);
		Assert.True(menus.goMenu1.activeSelf && !menus.goMenu3.activeSelf && menus.goMenuCamera.activeSelf);

		Scenes.Start(2);
		Host.Frames(3);
		Assert.True(Turned(Scenes.Find("WaitingCircle").transform) && Turned(Scenes.Find("PurchasedLight").transform));

		Game.Begin();
		MenuBackground shade = Game.GS.MenuBackground;
		Assert.Equal(0, shade.renderer.material.color.a);
		// The shade starts at alpha 0 and reaches 1 in the first frame after bShow is set.
		shade.bShow = true;
		Host.Frame();
		Assert.Equal(1, shade.renderer.material.color.a);
	}
}
