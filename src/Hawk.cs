using UnityEngine;

/// <summary>
/// Circles unseen for fWaitTime, then alerts for fAlertTime and attacks: a snake in the rock
/// escapes, any other is eaten and the game ends.
/// </summary>
public class Hawk : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public NoiseType NT;
	public bool bCanAttack;
	public bool bWait;
	public float fWaitTimer;
	public float fWaitTime;
	public bool bAlert;
	public float fAlertTimer;
	public float fAlertTime;

	public void Start() {

		Wait ();

	}

	public void Wait() {

		bAlert = false;
		fAlertTimer = 0;
		fWaitTimer = 0;
		bWait = true;

	}

	public void Alert() {

		GlobalScripts.Sound.MakeNoise (NoiseType.HawkAlert);
		bAlert = true;

	}

	/// <summary>
	/// A snake that reaches the rock while the alert is under way has escaped.
	/// </summary>
	public void CheckTime() {

		if (bAlert == true)
			Escape ();

	}

	public void Escape() {

		GlobalScripts.EvadePredator.ShowSign ("Hawk");
		Wait ();

	}

	public void Attack() {

		if (GlobalScripts.PlayerMovement.bInRock == true) {
			Escape ();
		} else {
			GlobalScripts.Sound.MakeNoise (NoiseType.HawkAttack);
			GlobalScripts.UIController.GameOver ("Eaten By Hawk");
		}

	}

	public void FixedUpdate() {

		if (GlobalScripts.UIController.GAMEPAUSED == false && bCanAttack == true) {

			if (bWait == true) {
				fWaitTimer += UnityEngine.Time.deltaTime;
				if (fWaitTimer >= fWaitTime) {
					bWait = false;
					Alert ();
				}
			}

			else if (bAlert == true) {
				fAlertTimer += UnityEngine.Time.deltaTime;
				if (fAlertTimer >= fAlertTime) {
					bAlert = false;
					Attack ();
				}
			}
		}

	}
}
