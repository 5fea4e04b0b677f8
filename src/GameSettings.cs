/*
 * Settings object that survives scene loads. On each load outside scene 1 it links itself to that
 * scene's GlobalScripts. It shows the banner ad outside scene 3 and hides it in scene 3. On a
 * return to scene 1 after another scene has loaded, this copy destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class GameSettings : MonoBehaviour
{
	public SnakeType ST;

	public NoiseType NT;

	public GlobalScripts GlobalScripts;

	public bool bAudio;

	public bool bBeenAliveBefore;

	public bool bInGame;

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
		GlobalScripts = (GlobalScripts)UnityEngine.GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
		GlobalScripts.GameSettings = this;
	}

	public virtual void OnLevelWasLoaded(int level)
	{
		if (level != 1)
		{
			bBeenAliveBefore = true;
			GlobalScripts = (GlobalScripts)UnityEngine.GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
			GlobalScripts.GameSettings = this;
			AdMobAndroid.hideBanner(false);
		}
		if (level != 3)
		{
			bInGame = false;
			AdMobAndroid.hideBanner(false);
		}
		if (level == 3)
		{
			bInGame = true;
			AdMobAndroid.hideBanner(true);
		}
		if (level == 1 && bBeenAliveBefore)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void AudioChange(bool OnOff)
	{
		// Each call flips bAudio and turns music off or on to match the new value.
		bAudio = !bAudio;
		if (!bAudio)
		{
			bAudio = false;
			GlobalScripts.Sound.MusicOff();
		}
		else if (bAudio)
		{
			bAudio = true;
			GlobalScripts.Sound.MusicOn();
		}
	}
}
