/*
 * Drains a bar that shows the time left on the score multiplier, only while the hyper state is off
 * and the multiplier is above 1.
 */
using UnityEngine;

public class MultiplierBar : MonoBehaviour 
{
	public HyperState HS;
	public GlobalScripts GS;
	public Transform trBGBar;

	public float fMultiplierTimer;
	public float fMultiplierTime;
	public bool bAnimateWhenPaused;

	public void FixedUpdate() {


		if (GS.PlayerMovement.HS == HyperState.off) {

			if (GS.UIController.GAMEPAUSED == false) {
		
				if (GS.UIController.iMultiplier > 1) {
					fMultiplierTimer -= UnityEngine.Time.deltaTime;		
					// The x scale is the share of time left, so 2 seconds left of 4 gives 0.5.
					float percentageTimeLeft = fMultiplierTimer / fMultiplierTime;
					transform.localScale = new Vector3 (percentageTimeLeft, transform.localScale.y, transform.localScale.z);
			
					if (fMultiplierTimer <= 0) {
						transform.localScale = new Vector3 (0, transform.localScale.y, transform.localScale.z);
						fMultiplierTimer = 0;
						// The multiplier is removed only on this unpaused path.
						StartCoroutine(GS.UIController.RemoveMultiplier());	
					}
				}
			}

			// Runs only during a pause, so the bar never drains twice in one step.
			if (bAnimateWhenPaused == true && GS.UIController.GAMEPAUSED == true) {
				if (GS.UIController.iMultiplier > 1) {
					fMultiplierTimer -= UnityEngine.Time.deltaTime;
					float percentageTimeLeft = fMultiplierTimer / fMultiplierTime;
					transform.localScale = new Vector3 (percentageTimeLeft, transform.localScale.y, transform.localScale.z);
				
					// Paused draining empties the bar but does not remove the multiplier.
					if (fMultiplierTimer <= 0) {
						transform.localScale = new Vector3 (0, transform.localScale.y, transform.localScale.z);
						fMultiplierTimer = 0;
					}
				}
			}
		}	
	}
	
	/// <summary>
	/// Refills the timer so the bar returns to full width, x scale 1.
	/// </summary>
	public void ResetTime() {

		fMultiplierTimer = fMultiplierTime;
		float percentageTimeLeft = fMultiplierTimer / fMultiplierTime;
		transform.localScale = new Vector3 (percentageTimeLeft, transform.localScale.y, transform.localScale.z);
	}

}
