/*
 * Shows and hides the hunter's sprite. Each ShowTexture call advances index to pick one of three
 * rock animations. HideTexture spawns smoke, moves the sprite to v3HidePos and resets index to 0.
 * After StartFlash, Update swaps the colour between white and red every 0.1 seconds while the
 * hunter is not waiting.
 */
using UnityEngine;

public class HunterTexture : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public Transform trPlayerSmoke;
	public Texture[] txFlashTexture;
	public float fFlashTimer;
	public bool bFlash;
	public bool bStartFlash;

	public Vector3 v3HidePos;
	public int index;

	public void ShowTexture() {
		renderer.enabled = true;
		index += 1;
		switch (index) {
			case 1:
				bStartFlash = false;
				renderer.material.color = Color.white;
				animation.Play ("1stRock");
				break;	
			case 2:
					animation.Play ("2ndRock");
				break;
			case 3:
					animation.Play ("3rdRock");
				break;
		}
		// A fourth call without a hide reaches 4, plays nothing and wraps to 1, so the next call
		// plays 2ndRock.
		if (index > 3)
						index = 1;
	}

	public void HideTexture() {
		Instantiate (trPlayerSmoke, transform.position, transform.rotation);
		renderer.enabled = false;
		transform.position = v3HidePos;
		index = 0;
	}

	public void FlashTexture() {
		bFlash = !bFlash;
		if (bFlash == true) 
			renderer.material.color = Color.white;
		else if (bFlash == false)
			renderer.material.color = Color.red;
	}

	public void StartFlash() {
		bStartFlash = true;
	}

	public void Update() {
		if (GlobalScripts.Hunter.bWait == false && bStartFlash == true) {
			fFlashTimer += UnityEngine.Time.deltaTime;
			if (fFlashTimer >= 0.1f) {
				fFlashTimer = 0;
				FlashTexture();
			}
		}
	}
}
