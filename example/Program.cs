// Plays one session of the game through the engine stand-in: the splash, the menu, the snake
// selection, a game played until the snake is full, and the end screen. Every value printed is
// computed by the game's own scripts from this input.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Every reported line starts with "&gt; ", which marks it as the session's output.
	/// </summary>
	static void Say(string line) { Console.WriteLine("> " + line); }

	public static void Main()
	{
		Debug.echo = false;
		// With the default level 0, Start loads only the splash scene, build index 0.
		Scenes.Start();
		Say("scene " + Application.loadedLevel + ": splash");
		// The tap lasts one touching frame and one released frame. One more frame follows before
		// the scene number is read.
		Play.Tap(new Vector3(480, 320, 0));
		Host.Frame();
		Say("tap -> scene " + Application.loadedLevel + " (0_StartScene), music playing: " + Scenes.Find<Sound>("Sound").Music0.isPlaying);

		Play.Click(Scenes.Find("PlayButton"));
		Host.Seconds(0.5f);
		Say("Play -> scene " + Application.loadedLevel + " (1_SelectionScene)");
		SelectionManager selection = Scenes.Find<SelectionManager>("SelectionManager");
		Host.Frame();
		// Two presses of Right step the selection twice. Each press waits half a second before the
		// name and description are read.
		for (int i = 0; i < 2; i++)
		{
			Play.Click(Scenes.Find("RightButton"));
			Host.Seconds(0.5f);
			Say("Right -> " + selection.tmNameText.text + ": " + selection.tmDescriptionText.text);
		}
		Play.Click(Scenes.Find("SelectionButton"));
		Host.Seconds(0.5f);
		GameSettings settings = Scenes.Find<GameSettings>("GameSettings");
		Say("Selection -> scene " + Application.loadedLevel + " (2_GameScene) with " + settings.ST + ", ad banner hidden: " + AdMobAndroid.bannerHidden);

		UIController ui = Scenes.Find<UIController>("UIController");
		Host.Frame();
		Say("tips shown, game paused: " + ui.GAMEPAUSED);
		Play.Click(Scenes.Find("SkipTipButton"));
		Say("SkipTip -> game paused: " + ui.GAMEPAUSED);

		PlayerMovement snake = Scenes.Find<PlayerMovement>("Player");
		FullnessBar fullness = Scenes.Find<FullnessBar>("FullnessBar");
		Play.Land(snake);
		Say("the snake lands: on ground " + snake.bTouchingGround + ", locked on " + snake.bLockedOn);
		// The loop runs until the UIController reports paused, which the end of the game brings
		// about, or until 200 rounds have passed.
		for (int round = 0; round < 200 && !ui.GAMEPAUSED; round++)
		{
			// The target is the first live object with an Enemy that is not dead, in Host.Live
			// order. With none, the loop waits half a second and tries again.
			Enemy prey = Host.Live().Select(g => g.GetComponent<Enemy>()).FirstOrDefault(e => e != null && !e.bDead);
			if (prey == null) { Host.Seconds(0.5f); continue; }
			Play.Strike(snake, prey);
			Host.Frame();
			Say(string.Format("swipe at a {0} ({1}): score {2}, {3}, {4}, fullness {5}/{6}", prey.ET, prey.bSick ? "sick" : "healthy",
				ui.tmScore.text, ui.tmMultiplier.text, ui.tmLevelText.text, fullness.fEatAmount, fullness.fFullAmount));
			// After each strike, the snake has 0.6 s in flight, lands, and gets half a second
			// before the next search.
			Host.Seconds(0.6f);
			Play.Land(snake);
			Host.Seconds(0.5f);
		}
		Say("game over: " + ui.sEndCondition + ", good-job animation: " + ui.goGoodJobText.animation.isPlaying);

		// EndGame is sent directly to the good-job DeathScreen, in place of the animation event
		// that would call it.
		Host.Send(ui.goGoodJobText.GetComponent<DeathScreen>(), "EndGame");
		Host.Frame();
		Host.Seconds(1);
		Say("end animation's event -> scene " + Application.loadedLevel + " (3_EndScene)");
		foreach (string label in new[] { "1_RabbitCount", "2_GreyBirdCount", "3_YellowBirdCount", "4_RedBirdCount", "5_BlueBirdCount", "HighMultiplier" })
			Say(label + ": " + Scenes.Find<TextMesh>(label).text);
		Say("score: " + Scenes.Find<TextMesh>("Score").text + ", end condition: " + ui.sEndCondition
			+ ", Yesss shown: " + Scenes.Find<EndScreen>("EndScreen").goYesss.activeSelf + ", applause: " + Scenes.Find<Sound>("Sound").Applause.isPlaying);
	}
}
