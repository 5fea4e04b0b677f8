/*
 * Checks scoring, fullness, level progression, the multiplier drain, the end of a game and
 * achievements. It drives the game through Game helpers and direct Score calls, then reads
 * counters, bar scales, text meshes and sounds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoringTests
{
	[Fact]
	public void EatingScoresTalliesAndFills()
	{
		Game.Begin();
		UIController ui = Game.UI;
		PlayerMovement snake = Game.Snake;
		// A grey bird scores 10 and lifts the multiplier to x2. The red bird then adds 60, for 70
		// in total.
		Game.Eat(EnemyType.GreyBird);
		Assert.Equal(10, ui.iScore);
		Assert.Equal("x2", ui.tmMultiplier.text);
		Assert.Equal(1, ui.iGreyBirdsKilled);
		Assert.Equal(1, Game.GS.FullnessBar.fEatAmount);
		Assert.True(snake.bAirCombo && snake.bAteInAir && snake.rigidbody.isKinematic);
		Assert.True(Game.Sound.Eat.isPlaying);
		Game.Eat(EnemyType.RedBird);
		Assert.Equal(70, ui.iScore);
		Assert.Equal(2, ui.iPreyTotal);

		Enemy sick = Game.Spawn(EnemyType.YellowBird);
		sick.bSick = true;
		// A sick bird scores nothing and blocks input for about 3 s. The multiplier then falls
		// from 3 to 1 and leaves a falling x3 label.
		Play.Strike(snake, sick);
		Assert.Equal(70, ui.iScore);
		Assert.Equal(1, ui.iYellowBirdsKilled);
		Assert.True(snake.bSick);
		Assert.False(Game.GS.TouchController.bCanInput);
		Assert.True(Game.Sound.Cough.isPlaying);
		Assert.Equal(3, ui.iMultiplier);
		Host.Seconds(3.1f);
		Assert.False(snake.bSick);
		Assert.True(Game.GS.TouchController.bCanInput);
		Assert.Equal(1, ui.iMultiplier);
		Assert.Equal("x3", Host.Live().Single(g => g.name == "MultiplierFall(Clone)").GetComponent<TextMesh>().text);
		Assert.True(Game.Sound.ComboBreak.isPlaying);

		Play.Land(snake);
		Game.Eat(EnemyType.HyperBird);
		Assert.Equal(HyperState.on, snake.HS);
		Assert.Equal(0.25f, UnityEngine.Time.timeScale);
		Assert.True(Game.Sound.HyperBird.isPlaying);
	}

	[Fact]
	public void FullnessAmountsByPrey()
	{
		Game.Begin();
		FullnessBar bar = Game.GS.FullnessBar;
		// Each type is spawned and killed in turn, and the rise in fullness is recorded: rabbit 2,
		// grey and yellow 1 each, red and blue nothing.
		float[] fed = new[] { EnemyType.Rabbit, EnemyType.GreyBird, EnemyType.YellowBird, EnemyType.RedBird, EnemyType.BlueBird }.Select(type =>
		{
			float before = bar.fEatAmount;
			Game.Spawn(type).Die();
			return bar.fEatAmount - before;
		}).ToArray();
		Assert.Equal(new[] { 2f, 1, 1, 0, 0 }, fed);
		// The four points eaten set the bar's x scale to 4 / 20 = 0.2.
		Assert.Equal(4 / 20f, bar.transform.localScale.x);
	}

	[Fact]
	public void LevelGoalsRaiseLevelsAndReleasePredators()
	{
		Game.Begin();
		UIController ui = Game.UI;
		// Slot 0 stays 0. Scoring goal[level] single points moves from that level to level + 1, so
		// the hunter is free by level 3, while the hawk is held at level 4 but free by level 6.
		int[] levelAfter = new int[6];
		for (int level = 1; level <= 5; level++)
		{
			for (int i = 0; i < ui.iLevelGoal[level]; i++) ui.Score(1);
			levelAfter[level] = ui.iLevel;
			if (level == 2) Assert.True(Game.GS.Hunter.bCanAttack);
			if (level == 3) Assert.False(Game.GS.Hawk.bCanAttack);
		}
		Assert.Equal(new[] { 0, 2, 3, 4, 5, 6 }, levelAfter);
		Assert.True(Game.GS.Hawk.bCanAttack);
		Assert.Equal("Level 6", ui.tmLevelText.text);
		// One point short of the level 6 goal, play continues. The last point ends the game as
		// full.
		for (int i = 0; i < ui.iLevelGoal[6] - 1; i++) ui.Score(1);
		Assert.False(ui.GAMEPAUSED);
		ui.Score(1);
		Assert.True(ui.GAMEPAUSED);
		Assert.Equal("You Are Full", ui.sEndCondition);
		Assert.True(ui.goGoodJobText.animation.isPlaying);
		Assert.True(Game.GS.Achievements.Antivenom);
	}

	[Fact]
	public void MultiplierDrainsOnlyInPlay()
	{
		Game.Begin();
		UIController ui = Game.UI;
		MultiplierBar bar = Game.GS.MultiplierBar;
		ui.Score(10);
		ui.Score(10);
		// Two scores of 10 raise the multiplier to 3, and after 1.5 s the bar is half gone, to one
		// decimal. Paused time and hyper time leave the multiplier at 3.
		Host.Seconds(1.5f);
		Assert.Equal(0.5f, bar.transform.localScale.x, 1);
		ui.GAMEPAUSED = true;
		Host.Seconds(3);
		Assert.Equal(3, ui.iMultiplier);
		ui.GAMEPAUSED = false;
		Game.Snake.HyperMode(HyperState.on);
		Host.Seconds(8);
		Assert.Equal(3, ui.iMultiplier);
		Game.Snake.HyperMode(HyperState.off);
		Host.Seconds(1.6f);
		Assert.Equal(1, ui.iMultiplier);
		Assert.Equal(0, bar.transform.localScale.x);

		bar.bAnimateWhenPaused = true;
		ui.Score(10);
		ui.Score(10);
		Host.Seconds(1.5f);
		Assert.Equal(0.5f, bar.transform.localScale.x, 1);
	}

	[Fact]
	public void FullSnakeEndsTheGameAndTheEndScreenTellsIt()
	{
		Game.Begin();
		UIController ui = Game.UI;
		// Rabbits and grey birds alternate until the game pauses, with at most 20 eats. Fullness
		// then equals the full amount.
		for (int i = 0; i < 20 && !ui.GAMEPAUSED; i++) Game.Eat(i % 2 == 0 ? EnemyType.Rabbit : EnemyType.GreyBird);
		Assert.True(ui.GAMEPAUSED);
		Assert.Equal(Game.GS.FullnessBar.fFullAmount, Game.GS.FullnessBar.fEatAmount);
		Assert.Equal("You Are Full", ui.sEndCondition);
		Assert.Equal(ui.iScore, ui.iEndScore);
		// EndGame is sent by hand to load scene 4. The same UIController is found there, and a
		// second later the end screen shows its tallies.
		Host.Send(ui.goGoodJobText.GetComponent<DeathScreen>(), "EndGame");
		Host.Frame();
		Assert.Equal(4, Application.loadedLevel);
		Assert.Same(ui, Scenes.Find<UIController>("UIController"));
		Host.Seconds(1);
		Assert.Equal("" + ui.iRabbitsKilled, Scenes.Find<TextMesh>("1_RabbitCount").text);
		Assert.Equal("" + ui.iGreyBirdsKilled, Scenes.Find<TextMesh>("2_GreyBirdCount").text);
		Assert.Equal("" + ui.iHighestMultiplier, Scenes.Find<TextMesh>("HighMultiplier").text);
		Assert.Equal("" + ui.iEndScore, Scenes.Find<TextMesh>("Score").text);
		EndScreen end = Scenes.Find<EndScreen>("EndScreen");
		Assert.True(end.goYesss.activeSelf);
		Assert.False(end.goGameOver.activeSelf);
		Assert.True(Scenes.Find<Sound>("Sound").Applause.isPlaying);

		Game.Begin();
		// A hunter death instead shows the game-over art and plays WahWah rather than Applause.
		Game.UI.GameOver("Shot By Hunter");
		Assert.True(Game.UI.goDeathScreenHunter.activeSelf);
		Host.Send(Game.UI.goDeathScreenHunter.GetComponent<DeathScreen>(), "EndGame");
		Host.Frames(2);
		Assert.True(Scenes.Find<EndScreen>("EndScreen").goGameOver.activeSelf);
		Assert.True(Scenes.Find<Sound>("Sound").WahWah.isPlaying);
		Assert.False(Scenes.Find<Sound>("Sound").Applause.isPlaying);
	}

	[Fact]
	public void AchievementsAreMarkedByName()
	{
		Game.Begin();
		Achievements achievements = Game.GS.Achievements;
		for (int i = 0; i < 4; i++) Game.Eat(EnemyType.RedBird);
		Assert.False(achievements.Appetizers);
		// Appetizers comes on the fifth red bird, not the fourth. Marking one achievement by name
		// leaves the others unset.
		Game.Eat(EnemyType.RedBird);
		Assert.True(achievements.Appetizers);
		achievements.GotAchievement("ComeHerePiggy");
		Assert.False(achievements.Winning || achievements.SnacksssOnAPlane);
	}
}
