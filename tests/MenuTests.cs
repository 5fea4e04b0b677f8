/*
 * Walks the menus: scene buttons and the levels they load, the end scene's share and retry, the
 * sound toggle, settings that persist across scenes, snake selection with locks, saved snake keys,
 * the buy screen and the credits. Buttons are pressed with Play.Click or Play.Tap or by setting
 * mouse state directly. Most loads are read after 0.3 seconds of game time, while the retry arrow
 * loads at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The tint a menu button takes while the mouse is held on it.
	/// </summary>
	static readonly Color Pressed = new Color(0.403f, 0.364f, 0.215f, 1f);

	[Fact]
	public void MenuButtonsLeadWhereTheySay()
	{
		Scenes.Start(1);
		Host.Frame();
		MyButtonType play = Scenes.Find<MyButtonType>("PlayButton");
		// Holding the mouse tints the button; releasing turns it white, and 0.3 seconds later
		// level 2 is loaded.
		Input.SetMouse(Play.Screen(play.transform.position), true);
		Host.Frame();
		Assert.Equal(Pressed, play.reButton.material.color);
		Input.SetMouse(Play.Screen(play.transform.position), false);
		Host.Frame();
		Assert.Equal(Color.white, play.reButton.material.color);
		Host.Seconds(0.3f);
		Assert.Equal(2, Application.loadedLevel);

		Play.Tap(Play.Screen(Scenes.Find("BackButton").transform.position));
		Host.Seconds(0.3f);
		Assert.Equal(1, Application.loadedLevel);
		Play.Click(Scenes.Find("InfoButton"));
		Host.Seconds(0.3f);
		Assert.Equal(5, Application.loadedLevel);
		Play.Click(Scenes.Find("BackButton"));
		Host.Seconds(0.3f);
		Assert.Equal(1, Application.loadedLevel);

		// The test button sets Neo's saved value from 1 to 0; the exit button sets
		// Application.quit.
		PlayerPrefs.SetInt("Neo", 1);
		Play.Click(Scenes.Find("TestButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("Neo"));
		Play.Click(Scenes.Find("ExitGameButton"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void EndSceneButtonsShareRetryAndReload()
	{
		Game.Begin();
		// Eating one rabbit gives the score the share link carries, the URL-encoded "score of 10
		// ".
		Game.Eat(EnemyType.Rabbit);
		Game.UI.GameOver("Eaten By Hawk");
		Host.Send(Game.UI.goDeathScreenHawk.GetComponent<DeathScreen>(), "EndGame");
		Host.Frame();
		// EndGame loads level 4 by the next frame, and one more frame runs the end scene before
		// its buttons are clicked.
		Assert.Equal(4, Application.loadedLevel);
		Host.Frame();

		Play.Click(Scenes.Find("ShareButton"));
		Assert.Contains("score%20of%2010%20", Application.openedURL);
		Play.Click(Scenes.Find("RetryArrow"));
		Assert.Equal(0, Application.loadedLevel);

		Game.Begin();
		Game.UI.GameOver("Shot By Hunter");
		Host.Send(Game.UI.goDeathScreenHunter.GetComponent<DeathScreen>(), "EndGame");
		Host.Frames(2);
		// After a hunter death the retry button loads level 1, and no UIController carries over.
		Play.Click(Scenes.Find("RetryButton"));
		Host.Seconds(0.3f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("UIController"));
	}

	[Fact]
	public void SoundButtonFlipsAudioMusicAndTexture()
	{
		Scenes.Start(1);
		Host.Frame();
		Sound sound = Scenes.Find<Sound>("Sound");
		GameSettings settings = Scenes.Find<GameSettings>("GameSettings");
		Button menu = Scenes.Find<Button>("MenuTouchController");
		Assert.True(sound.Music0.isPlaying);
		// Turning sound off clears bAudio, stops the music, swaps to the second texture and
		// silences later noises; turning it on plays Music1, and a bird noise plays exactly one of
		// three sources.
		Play.Click(Scenes.Find("SoundButton"));
		Assert.False(settings.bAudio);
		Assert.False(sound.Music0.isPlaying);
		Assert.Same(menu.txTexture[1], menu.reSound.material.mainTexture);
		sound.MakeNoise(NoiseType.Bird);
		sound.MakeNoise(NoiseType.SnakeEat);
		Assert.False(sound.Bird0.isPlaying || sound.Bird1.isPlaying || sound.Bird2.isPlaying || sound.Eat.isPlaying);

		Play.Click(Scenes.Find("SoundButton"));
		Assert.True(settings.bAudio);
		Assert.True(sound.Music1.isPlaying);
		Assert.Same(menu.txTexture[0], menu.reSound.material.mainTexture);
		sound.MakeNoise(NoiseType.Bird);
		Assert.Equal(1, new[] { sound.Bird0, sound.Bird1, sound.Bird2 }.Count(a => a.isPlaying));
	}

	[Fact]
	public void SettingsOutliveScenesAndLinkToEach()
	{
		Scenes.Start();
		Play.Tap(new Vector3(10, 10, 0));
		GameSettings settings = Scenes.Find<GameSettings>("GameSettings");
		Host.Frame();
		// The play button loads level 2 with the same GameSettings object, which GlobalScripts
		// also points to, and shows the banner.
		Play.Click(Scenes.Find("PlayButton"));
		Host.Seconds(0.3f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Same(settings, Scenes.Find<GameSettings>("GameSettings"));
		Assert.Same(settings, Scenes.Find<GlobalScripts>("GlobalScripts").GameSettings);
		Assert.True(Scenes.Find<Sound>("Sound").Music1.isPlaying);
		Assert.False(AdMobAndroid.bannerHidden);

		Host.Frame();
		// Selection loads level 3, hides the banner, sets bInGame and switches to Music0.
		Play.Click(Scenes.Find("SelectionButton"));
		Host.Seconds(0.3f);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(AdMobAndroid.bannerHidden);
		Assert.True(settings.bInGame);
		Assert.True(Scenes.Find<Sound>("Sound").Music0.isPlaying);

		Game.UI.GameOver("Eaten By Hawk");
		Host.Send(Game.UI.goDeathScreenHawk.GetComponent<DeathScreen>(), "EndGame");
		Host.Frames(2);
		Assert.False(AdMobAndroid.bannerHidden);
		Play.Click(Scenes.Find("BackButton"));
		Host.Seconds(0.3f);
		Assert.Equal(1, Application.loadedLevel);
		// Back at level 1 there is still exactly one GameSettings, but a new object.
		Assert.Equal(1, Game.Count("GameSettings"));
		Assert.NotSame(settings, Scenes.Find<GameSettings>("GameSettings"));
	}

	[Fact]
	public void SelectionWrapsGlidesAndFollowsTheLock()
	{
		Scenes.Start(2);
		Host.Frame();
		SelectionManager selection = Scenes.Find<SelectionManager>("SelectionManager");
		Assert.Equal(1, PlayerPrefs.GetInt("Sparky"));
		// From index 0, left wraps to 4, Sparky; right from 4 wraps back to 0.
		Play.Click(Scenes.Find("LeftButton"));
		Assert.Equal(4, selection.index);
		Assert.Equal("Sparky", selection.tmNameText.text);
		Assert.Equal(1, selection.SnakeSelectionTurn[0].index);
		Host.Seconds(0.3f);
		Assert.Equal(SnakeType.Neo, selection.STleft);
		Assert.True(selection.goSparkyParticles.activeSelf);
		Host.Seconds(1);
		Assert.Equal(Scenes.Find("Slot1").transform.position, selection.SnakeSelectionTurn[0].transform.position);
		Play.Click(Scenes.Find("RightButton"));
		Assert.Equal(0, selection.index);
		Assert.Equal("The classic.", selection.tmDescriptionText.text);

		// With Dark Viper locked, one step right shows the lock and the buy button in place of
		// play, and the preview shows a Dark Viper texture.
		selection.bDarkViperLocked = true;
		Play.Click(Scenes.Find("RightButton"));
		Host.Seconds(0.3f);
		Assert.True(selection.reLock.enabled);
		Assert.True(selection.goBuyNowButton.activeSelf);
		Assert.False(selection.goPlayButton.activeSelf);
		SnakePreview preview = Scenes.Find<SnakePreview>("SnakePreview");
		Assert.Contains(preview.renderer.material.mainTexture, selection.txDarkViper);

		selection.bDarkViperLocked = false;
		Play.Click(Scenes.Find("RightButton"));
		Host.Seconds(0.3f);
		Assert.Contains(selection.SnakeSelectionTurn.Single(t => t.index == 2).renderer.material.mainTexture, selection.txDragulp);
		// The Dragulp choice reaches the game scene's settings.
		Play.Click(Scenes.Find("SelectionButton"));
		Host.Seconds(0.3f);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(SnakeType.Dragulp, Scenes.Find<GameSettings>("GameSettings").ST);
	}

	[Fact]
	public void MissingSnakeKeysAreSavedLocked()
	{
		Scenes.Start(2);
		PlayerPrefs.SetInt("Neo", 3);
		PlayerPrefs.SetInt("Sparky", 1);
		// Start runs again after the keys are set: Neo's 3 becomes 0, the absent Dragulp key is
		// saved as 0, and Sparky's 1 stays.
		Host.Call(Scenes.Find<MyPlayerPrefs>("MyPlayerPrefs"), "Start");
		Assert.Equal(0, PlayerPrefs.GetInt("Neo"));
		Assert.Equal(0, PlayerPrefs.GetInt("Dragulp"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sparky"));
	}

	[Fact]
	public void BuyScreenOpensAndCancels()
	{
		Scenes.Start(2);
		Host.Frame();
		SelectionManager selection = Scenes.Find<SelectionManager>("SelectionManager");
		selection.bNeoLocked = true;
		Play.Click(Scenes.Find("LeftButton"));
		Play.Click(Scenes.Find("LeftButton"));
		Host.Seconds(0.3f);
		MyButtonType buy = Scenes.Find<MyButtonType>("BuyButton");
		BuyScreen screen = Scenes.Find<BuyScreen>("BuyScreen");
		// Buying plays BuyScreen_on and shows the waiting circle but not the purchased text;
		// cancel plays BuyScreen_off.
		Play.Click(buy.gameObject);
		Assert.Equal("BuyScreen_on", screen.animation.lastPlayed);
		Assert.True(screen.bBuyScreen);
		Assert.True(buy.goWaitingCircle.activeSelf);
		Assert.False(buy.goPurchasedText.activeSelf);
		Play.Click(Scenes.Find("CancelButton"));
		Assert.Equal("BuyScreen_off", screen.animation.lastPlayed);
		Assert.False(screen.bBuyScreen);
	}

	[Fact]
	public void CreditsStopWhileTouched()
	{
		Scenes.Start(5);
		Host.Frame();
		CreditsTouch credits = Scenes.Find<CreditsTouch>("CreditsTouch");
		// A touch that begins stops the credits; once no touch remains they run at speed 1 again.
		Input.SetTouches(new Touch(new Vector2(300, 300), new Vector2(0, 0), TouchPhase.Began));
		Host.Frame();
		Assert.Equal(0, credits.goCredits.animation["Credits"].speed);
		Input.SetTouches();
		Host.Frame();
		Assert.Equal(1, credits.goCredits.animation["Credits"].speed);
	}
}
