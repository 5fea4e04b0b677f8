using UnityEngine;

/// <summary>
/// Once Animate is called, it rotates the object about x by fRotateAmount each fixed step and flips
/// the sign about every 0.05 seconds, giving a wobble that never stops.
/// </summary>
public class LogoAnimate : MonoBehaviour {

	public float fRotateAmount;
	public bool bAnimate;

	public float fTimer;

	public void Animate() {
		bAnimate = true;
	}

	public void FixedUpdate() {
	
		if (bAnimate == true) {
			transform.Rotate(fRotateAmount, 0, 0);
			fTimer += UnityEngine.Time.deltaTime;
			if (fTimer > 0.05f) {
				fRotateAmount *= -1;
				fTimer = 0;
			}
		}
	
	}

}
