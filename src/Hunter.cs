/*
 * Moves the hunter toward the player in stages. After a wait timer runs out, FixedUpdate calls
 * Distance, which places and scales the hunter at the next of four stages (distIndex 0 to 3) and
 * draws a random delay before the next step. Reaching stage 3 sets bAttack. While attacking,
 * bLockedOn on PlayerMovement ends the game; otherwise a coroutine checks three seconds later
 * whether the snake ate in the air, and if so RunAway hides the hunter, resets the stage and
 * timer, and starts a new wait. All of this runs only while the game is not paused, and
 * FixedUpdate also needs bCanAttack.
 */
using UnityEngine;
using System.Collections;

public class Hunter : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public NoiseType NT;
	public HunterTexture HunterTexture;
	public Transform trHunterRunAway;
	public Transform trWaitPosition;
	public int distIndex;
	public bool bAttack;
	public float fTimer;
	public float fMoveTime;
	public bool bHitSnake;
	public Color InitialColor;
	public bool bWait;
	public float fWaitTimer;
	public float fWaitTime;
	public bool bCanAttack;
	public int iTimesRanAway;

	public bool bHunting;
	public bool bSnakeInAir;

	public void Start() {

		// The first wait lasts the Inspector value of fWaitTime; after any attack it is 10
		// seconds.
		Wait ();

	}

	public void Wait() {

		if (GlobalScripts.UIController.GAMEPAUSED == false) {

			HunterTexture.HideTexture ();
			// The hunter is parked at x = -10 while bWait holds.
			transform.position = new Vector3 (-10, transform.position.y, transform.position.z);
			bWait = true;
		}

	}

	public void Distance() {

		if (GlobalScripts.UIController.GAMEPAUSED == false) {

			switch (distIndex) {
			
			case 0: // Location 1, slow rock
				GlobalScripts.RattleTrigger.PlayAnimation ("RattleButton_On");
				GlobalScripts.Sound.MakeNoise (NoiseType.HunterAlert);
				transform.position = new Vector3 (-3, 1.5f, transform.position.z);
				transform.localScale = new Vector3 (0.125f, 0.125f, 0.125f);
				HunterTexture.ShowTexture ();
				// Random.Range with int arguments excludes the maximum, so this gives 6 to 11
				// seconds.
				fMoveTime = Random.Range (6, 12);
				break;
			case 1: // Location 2, still slow rock
				transform.position = new Vector3 (-3, 0.86f, transform.position.z);
				transform.localScale = new Vector3 (0.25f, 0.25f, 0.25f);
				HunterTexture.ShowTexture ();
				fMoveTime = Random.Range (6, 12);
				break;
			case 2: // Location 3, fast rock
				GlobalScripts.RattleTrigger.goAlertArrow.SetActive (true);
				transform.position = new Vector3 (-3, 0.086f, transform.position.z);
				transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				HunterTexture.ShowTexture ();
				// This gives 3 or 4 seconds, which also sets how long the attack stage lasts,
				// since case 3 leaves fMoveTime alone.
				fMoveTime = Random.Range (3, 5);
				break;
			case 3: // Final Location
				bAttack = true;
				fWaitTime = 10f;
				transform.position = new Vector3 (-3, -0.73f, transform.position.z);
				transform.localScale = new Vector3 (1, 1, 1);
				break;
			}

			// The index stays at 3 during an attack, and FixedUpdate later resets it to 0.
			if (bAttack == false)
				distIndex += 1;
		
		}
	
	}

	public void RunAway() {

		// While waiting, the hunter is already hidden, so a run-away is neither counted nor
		// repeated.
		if (GlobalScripts.UIController.GAMEPAUSED == false && bWait == false) {
			iTimesRanAway += 1;
			// Achievements fire only on exactly the 2nd and 5th run-away.
			switch (iTimesRanAway) {
			case 2: GlobalScripts.Achievements.GotAchievement("ComeHerePiggy"); break;
			case 5: GlobalScripts.Achievements.GotAchievement("Slytherin"); break;
			}
			GlobalScripts.RattleTrigger.PlayAnimation ("RattleButton_Off");
			GlobalScripts.RattleTrigger.goAlertArrow.SetActive (false);
			HunterTexture.HideTexture ();
			// The clone takes the prefab's own stored position and rotation.
			Instantiate (trHunterRunAway, trHunterRunAway.position, trHunterRunAway.rotation);
			bAttack = false;
			distIndex = 0;
			fTimer = 0f;
			Wait ();
		}

	}

	public void FixedUpdate() {

		if (GlobalScripts.UIController.GAMEPAUSED == false && bCanAttack == true) {

			if (bWait == false) {
				fTimer += UnityEngine.Time.deltaTime;
				if (fTimer >= fMoveTime) {
					// When the attack times out, the stage goes back to 0, so Distance replays
					// case 0 at once.
					if (bAttack == true) {
						distIndex = 0;
						bAttack = false;
						renderer.material.color = InitialColor;
					}
					fTimer = 0f;
					Distance ();	
				}
			}

			if (bAttack == true) {
				// bHitSnake lets GameOver fire only once, and nothing in this class clears it.
				if (GlobalScripts.PlayerMovement.bLockedOn == true && bHitSnake == false) {
					GlobalScripts.Sound.MakeNoise(NoiseType.HunterShot);
					bHitSnake = true;
					GlobalScripts.UIController.GameOver("Shot By Hunter");
				}
				// bSnakeInAir stops a new coroutine from starting on every step while one is
				// pending.
				if (GlobalScripts.PlayerMovement.bLockedOn == false && bSnakeInAir == false) {
					bSnakeInAir = true;
					StartCoroutine(SnakeInAir());
				}
			}

			if (bWait == true) {
				fWaitTimer += UnityEngine.Time.deltaTime;
				if (fWaitTimer >= fWaitTime) {
					bWait = false;
					fWaitTimer = 0;
					Distance();
				}
			}
		}
		
	}

	
	/// <summary>
	/// After 3 s, the hunter flees only if the snake ate while airborne; either way bSnakeInAir
	/// clears, so a later airborne spell starts a new check.
	/// </summary>
	public IEnumerator SnakeInAir() {
		yield return new WaitForSeconds (3);
		
		if (GlobalScripts.PlayerMovement.bAteInAir == true) {
			RunAway ();
			GlobalScripts.Achievements.GotAchievement("SnacksssOnAPlane");
		}
		bSnakeInAir = false;
	}
}
