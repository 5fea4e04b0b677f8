/*
 * In Start, it normalises four unlock keys: any stored value other than 1, including a missing key
 * that GetInt reads as 0, is written as 0, so each key ends up holding 0 or 1. The following
 * checks have empty bodies, and the renderers are not used here.
 */
using UnityEngine;

public class MyPlayerPrefs : MonoBehaviour {

	public GlobalScripts GlobalScripts;


	public Renderer reDarkViper;
	public Renderer reDragulp;
	public Renderer reNeo;
	public Renderer reSparky;

	public void Start () {

		if(PlayerPrefs.GetInt("DarkViper") != 1) PlayerPrefs.SetInt("DarkViper", 0);
		if (PlayerPrefs.GetInt ("DarkViper") == 1) {
		}

		if(PlayerPrefs.GetInt("Dragulp") != 1) PlayerPrefs.SetInt("Dragulp", 0);
			if (PlayerPrefs.GetInt ("Dragulp") == 1) {
		}

		if(PlayerPrefs.GetInt("Neo") != 1) PlayerPrefs.SetInt("Neo", 0);
		if (PlayerPrefs.GetInt ("Neo") == 1) {
		}

		if(PlayerPrefs.GetInt("Sparky") != 1) PlayerPrefs.SetInt("Sparky", 0);
		if (PlayerPrefs.GetInt ("Sparky") == 1) {
       	}

	}

}
