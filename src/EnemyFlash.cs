/*
 * Freezes global time by zeroing timeScale, or destroys its own object.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyFlash : MonoBehaviour {
	public void PauseGame(){
			UnityEngine.Time.timeScale = 0;
	}
	
	public void TurnOff(){
		Destroy(gameObject);
	}
}
