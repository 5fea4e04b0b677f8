/*
 * Plays every game sound through one AudioSource per effect and two music tracks, and only when
 * GameSettings.bAudio is true. MakeNoise maps a NoiseType to its source and picks one of three
 * bird clips at random; Rabbit and Hawk play nothing. Music is chosen by scene build index, both
 * when a level loads and in MusicOn, and MusicOff stops both tracks, which lets Tips restart the
 * music by calling MusicOff and then MusicOn. Start reads bAudio from the GameSettings object
 * directly, but the other methods go through GlobalScripts, which must already be assigned.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
	public NoiseType NT;
	
	public GlobalScripts GlobalScripts;
	public AudioSource Bird0;
	public AudioSource Bird1;
	public AudioSource Bird2;
	public AudioSource HyperBird;
	public AudioSource Gesture;
	public AudioSource Eat;
	public AudioSource HunterShot;
	public AudioSource Rattle;
	public AudioSource Music0;
	public AudioSource Music1;
	public AudioSource AttackSwoosh;
	public AudioSource GoIntoRock;
	public AudioSource HitGround;
	public AudioSource HunterAlert;
	public AudioSource HawkAlert;
	public AudioSource HawkAttack;
	public AudioSource ComboBreak;
	public AudioSource Tink;
	public AudioSource Cough;
	public AudioSource Applause;
	public AudioSource WahWah;

	public bool bSound;
	/// <summary>
	/// Only an instance with this flag set starts Music0 in Start.
	/// </summary>
	public bool bLevel0 = false;
	
	public virtual void Start ()
 	{
		PlayerPrefs.SetInt ("MyInt1", 1);
		bSound = ((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).bAudio;
		if (bSound == true && bLevel0 == true) 
		Music0.Play();
	}

	/// <summary>
	/// Unity passes the build index of the scene that was loaded: 2 plays Music1, 3 plays Music0,
	/// and any other index plays nothing.
	/// </summary>
	public virtual void OnLevelWasLoaded(int level)
	{
		if (GlobalScripts.GameSettings.bAudio == true)
		{
			if (level == 2)
			{
				Music1.Play();
			}
			if (level == 3)
			{
				Music0.Play();
			}
		}
	}
	
	public virtual void MakeNoise(NoiseType NT)
	{
		if (GlobalScripts.GameSettings.bAudio == true)
		{
		switch(NT)
		{
			case NoiseType.Bird:
			// The integer overload excludes the maximum, so 0, 1 and 2 are equally likely.
			int random = Random.Range (0, 3);
			
			switch(random)
				{
					case 0:
						Bird0.Play();
						break;
					case 1:
						Bird1.Play();
						break;
					case 2:
						Bird2.Play();
						break;
				}
			break;
		
			case NoiseType.HyperBird:
			HyperBird.Play();
			break;
			
			case NoiseType.Gesture:
			Gesture.Play();
			break;
			
			case NoiseType.Rabbit:
			break;
		
			case NoiseType.SnakeEat:
			Eat.Play();
			break;
		
			case NoiseType.SnakeRattle:
			Rattle.Play();
			break;
			
			case NoiseType.HitGround:
			HitGround.Play();
			break;
			
			case NoiseType.Hawk:
			break;
			
			case NoiseType.HunterShot:
			HunterShot.Play();
			break;
			
			case NoiseType.Music:
			print("play music");
			Music1.Play();
			break;
			
			case NoiseType.Swoosh:
			AttackSwoosh.Play();
			break;
			
			case NoiseType.IntoRock:
			GoIntoRock.Play();
			break;
			
			case NoiseType.HunterAlert:
			HunterAlert.Play();
			break;
			
			case NoiseType.HawkAlert:
			HawkAlert.Play();
			break;
			
			case NoiseType.HawkAttack:
			HawkAttack.Play();
			break;
			
			case NoiseType.ComboBreak:
			ComboBreak.Play();
			break;
			
			case NoiseType.Tink:
			Tink.Play();
			break;
			
			case NoiseType.Cough:
			Cough.Play();
			break;
			
			case NoiseType.Applause:
			Applause.Play();
			break;
			
			case NoiseType.WahWah:
			WahWah.Play();
			break;
		}
		}
	}
	
	public virtual void MusicOn()
	{
		if (GlobalScripts.GameSettings.bAudio == true)
		{
		// Scene 0 plays Music0, scenes 1 to 3 play Music1, and any other scene plays nothing.
		switch (Application.loadedLevel)
		{
		case 0:
			Music0.Play();
			break;
			
		case 1: 
			Music1.Play();
			break;
			
		case 2:
			Music1.Play();
			break;
			
		case 3: 
			Music1.Play();
			break;
		}
		}
	}
	
	public virtual void MusicOff()
	{
		// Stopping ignores bAudio, so music can still be silenced after audio has been switched
		// off.
		Music0.Stop();
		Music1.Stop();
	}
	
	public virtual void Main()
	{
		
	}
}
