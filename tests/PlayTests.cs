/*
 * Drives whole play sessions through the host and scene helpers, then reads public fields,
 * animation names, textures and sounds. The sessions cover pausing, the tip sequence, the hunter
 * and its rattle defence, and the hawk and the rock hideout. Waits are set just past the points
 * the assertions rely on, such as 5.1 s for the hunter alert and 8.1 s for the hawk alert.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Fact]
	public void PauseStopsPlayForHalfSecondToggles()
	{
		// Scene 3 opens with a paused notice that stays up until the tip skip button is pressed.
		Scenes.Start(3);
		Host.Frame();
		Assert.NotNull(GameObject.Find("PausedNotice"));
		Play.Click(Scenes.Find("SkipTipButton"));
		Host.Frame();
		Assert.Null(GameObject.Find("PausedNotice"));

		Button menu = Scenes.Find<Button>("MenuTouchController");
		Play.Click(Scenes.Find("PauseButton"));
		Assert.True(Game.UI.GAMEPAUSED);
		Assert.True(menu.goPauseMenu.activeSelf);
		EnemySpawner spawner = Scenes.Find<EnemySpawner>("BirdSpawner");
		Enemy rabbit = Game.Spawn(EnemyType.Rabbit, 3, 0);
		float timer = spawner.fSpawnTimer, x = rabbit.transform.position.x;
		// This second click comes with no simulated time since the first, and the game stays
		// paused. The third click, one second later, resumes play.
		Play.Click(Scenes.Find("PauseButton"));
		Assert.True(Game.UI.GAMEPAUSED);
		Host.Seconds(1);
		Assert.Equal(timer, spawner.fSpawnTimer);
		Assert.Equal(x, rabbit.transform.position.x);
		Assert.True(Game.Snake.rigidbody.isKinematic);
		Play.Click(Scenes.Find("PauseButton"));
		Assert.False(Game.UI.GAMEPAUSED);
		Assert.False(menu.goPauseMenu.activeSelf);
		Host.Seconds(0.2f);
		Assert.NotEqual(x, rabbit.transform.position.x);
	}

	[Fact]
	public void TipsPauseUntilTheSixthOrASkip()
	{
		Scenes.Start(3);
		Host.Frame();
		Tips tips = Scenes.Find<Tips>("Tips");
		// Tip slot 2 is emptied before stepping through, so the four clicks below run past a null
		// entry.
		tips.goTip[2] = null;
		// The screen point is taken now, while the tip button is shown, so the later drag hits the
		// same spot after the tips close.
		Vector3 tipButton = Play.Screen(Scenes.Find("TipButton").transform.position);
		Assert.True(Game.UI.GAMEPAUSED);
		Assert.Equal("TipShow", tips.goTip[0].animation.lastPlayed);
		for (int i = 1; i <= 4; i++) Play.Click(Scenes.Find("TipButton"));
		Assert.Equal("TipHide", tips.goTip[3].animation.lastPlayed);
		Assert.Equal("TipShow", tips.goTip[4].animation.lastPlayed);
		Assert.True(Game.UI.GAMEPAUSED);
		Assert.False(Game.Sound.Music1.isPlaying);
		Play.Click(Scenes.Find("TipButton"));
		Assert.False(Game.UI.GAMEPAUSED);
		Assert.False(tips.goTipBG.activeSelf);
		Assert.True(Game.Sound.Music1.isPlaying);
		Play.DragScreen(tipButton);
		Assert.Equal(6, tips.index);

		Scenes.Start(3);
		Host.Frame();
		Scenes.Find<Tips>("Tips").goTip[0] = null;
		Play.Click(Scenes.Find("SkipTipButton"));
		Assert.False(Game.UI.GAMEPAUSED);

		Scenes.Start(3);
		Host.Frame();
		DontShowTipsToggle toggle = Scenes.Find<DontShowTipsToggle>("DontShowTips");
		TipController context = Game.GS.TipController;
		// Turning tips off swaps the toggle to texture 1 and resumes play. Turning them back on
		// restores texture 0 and shows tip 1 again.
		Play.Click(Scenes.Find("DontShowTipButton"));
		Assert.False(context.bPlayerWantsTips);
		Assert.Same(toggle.txTexture[1], toggle.renderer.material.mainTexture);
		Assert.False(Game.GS.MenuBackground.bShow);
		Assert.False(Game.UI.GAMEPAUSED);
		Play.Click(Scenes.Find("DontShowTipButton"));
		Assert.True(context.bPlayerWantsTips);
		Assert.Same(toggle.txTexture[0], toggle.renderer.material.mainTexture);
		Assert.True(context.goTip[1].activeSelf);
		Assert.Equal("TipShow", context.goTip[1].animation.lastPlayed);
	}

	[Fact]
	public void HunterWarnsThenShootsAndARattleDrivesItOff()
	{
		Game.Begin();
		Hunter hunter = Game.GS.Hunter;
		hunter.bCanAttack = true;
		Host.Seconds(5.1f);
		Assert.Equal(1, hunter.distIndex);
		Assert.True(Game.Sound.HunterAlert.isPlaying);
		Assert.Equal("RattleButton_On", Game.GS.RattleTrigger.animation.lastPlayed);
		Assert.Equal("1stRock", hunter.HunterTexture.animation.lastPlayed);

		Play.Click(Scenes.Find("RattleButton"));
		Assert.True(Game.Sound.Rattle.isPlaying);
		Assert.True(Game.UI.GAMEPAUSED);
		// The rattle pauses play for about 1.6 s. Three waves exist at 0.5 s, and play resumes
		// after a further 1.1 s.
		Host.Seconds(0.5f);
		Assert.Equal(3, Game.Count("trRattleWave(Clone)"));
		Host.Seconds(1.1f);
		Assert.False(Game.UI.GAMEPAUSED);
		Assert.Equal(1, hunter.iTimesRanAway);
		Assert.True(hunter.bWait);
		Assert.Equal("RattleButton_Off", Game.GS.RattleTrigger.animation.lastPlayed);
		Assert.False(hunter.HunterTexture.renderer.enabled);
		Assert.Same(Game.GS.EvadePredator.txTexture[0], Game.GS.EvadePredator.renderer.material.mainTexture);

		bool arrow = false;
		// Frames run until the death pause, capped at 2000. The arrow is OR-ed in each frame
		// because it may show only briefly.
		for (int i = 0; i < 2000 && !Game.UI.GAMEPAUSED; i++)
		{
			Host.Frame();
			arrow |= Game.GS.RattleTrigger.goAlertArrow.activeSelf;
		}
		Assert.True(arrow);
		Assert.Equal("Shot By Hunter", Game.UI.sEndCondition);
		Assert.True(Game.Sound.HunterShot.isPlaying);
		Assert.True(Game.UI.goDeathScreenHunter.activeSelf);
	}

	[Fact]
	public void HunterStagesAndEscapes()
	{
		Game.Begin();
		Hunter hunter = Game.GS.Hunter;
		hunter.RunAway();
		Assert.Equal(0, hunter.iTimesRanAway);
		hunter.bCanAttack = true;
		hunter.fWaitTime = 0.1f;
		// With the snake airborne, the hunter runs a full attack, and 3.1 s later still no escape
		// is counted.
		Play.TakeOff(Game.Snake);
		for (int i = 0; i < 2000 && !hunter.bAttack; i++) Host.Frame();
		for (int i = 0; i < 2000 && hunter.bAttack; i++) Host.Frame();
		Host.Seconds(3.1f);
		Assert.Equal(0, hunter.iTimesRanAway);
		Play.Land(Game.Snake);
		Game.Eat(EnemyType.RedBird);
		float[] scales = new float[4];
		// Local x scale is recorded per distance stage. Slot 0 reads 0 either way, giving 0,
		// 0.125, 0.25 and 1.
		for (int i = 0; i < 2000 && !hunter.bAttack; i++)
		{
			Host.Frame();
			scales[hunter.distIndex] = hunter.transform.localScale.x;
		}
		Assert.Equal(new[] { 0, 0.125f, 0.25f, 1 }, scales);
		Assert.False(Game.UI.GAMEPAUSED);
		// After the red bird is eaten, this attack ends with the hunter leaving. That gives one
		// escape and the SnacksssOnAPlane achievement.
		Host.Seconds(3.1f);
		Assert.Equal(1, hunter.iTimesRanAway);
		Assert.True(Game.GS.Achievements.SnacksssOnAPlane);
		Assert.Equal(0, hunter.distIndex);
		Assert.False(Game.UI.GAMEPAUSED);
		Assert.False(Game.GS.Achievements.ComeHerePiggy);

		Play.Land(Game.Snake);
		Host.Seconds(10.1f);
		Play.Click(Scenes.Find("RattleButton"));
		Host.Seconds(1.6f);
		Assert.Equal(2, hunter.iTimesRanAway);
		Assert.True(Game.GS.Achievements.ComeHerePiggy);
	}

	[Fact]
	public void HawkEatsASnakeOutsideTheRock()
	{
		Game.Begin();
		Hawk hawk = Game.GS.Hawk;
		PlayerMovement snake = Game.Snake;
		Rock rock = Game.GS.Rock;
		hawk.bCanAttack = true;
		Host.Seconds(8.1f);
		Assert.True(hawk.bAlert);
		Assert.True(Game.Sound.HawkAlert.isPlaying);
		Play.Click(Scenes.Find("RockButton"));
		Assert.True(snake.bMoveToRock);
		// The trigger message is sent by hand with the rock collider. Entering dims the rock to
		// alpha 0.8, and half a second later the snake is hidden with alpha back at 1.
		Host.Send(snake, "OnTriggerEnter", rock.GetComponent<Collider>());
		Assert.Equal(0.8f, rock.renderer.material.color.a);
		Host.Seconds(0.5f);
		Assert.True(snake.bInRock);
		Assert.True(rock.goEyes.activeSelf);
		Assert.Equal(1, rock.renderer.material.color.a);
		Assert.Same(Game.GS.EvadePredator.txTexture[1], Game.GS.EvadePredator.renderer.material.mainTexture);
		Assert.True(hawk.bWait);

		Game.Swipe(0, 100);
		Assert.False(snake.bInRock);
		Assert.False(rock.goEyes.activeSelf);
		Assert.True(snake.bAttack);
		Play.Land(snake);
		Host.Seconds(11.1f);
		Assert.Equal("Eaten By Hawk", Game.UI.sEndCondition);
		Assert.True(Game.Sound.HawkAttack.isPlaying);
		Assert.True(Game.UI.goDeathScreenHawk.activeSelf);
	}
}
