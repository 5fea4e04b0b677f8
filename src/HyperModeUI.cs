/*
 * Each Show raises count, moves the label to a clamped point, shows the count and restarts a
 * 1.5-second timer. When the timer expires, Hide resets count to 0.
 */
using UnityEngine;

public class HyperModeUI : MonoBehaviour {

	public TextMesh tmFlash;
	public Animation animMedalion;

	public int count;
	private bool bShow;
	private float fTimer;

	public void Show(Vector3 v3) {
		gameObject.SetActive(true);
		count += 1;
		v3 = CheckForOffScreen (v3);
		transform.position = v3;
		tmFlash.text = "" + count;
		animMedalion.Play ();
		fTimer = 0;
		bShow = true;
	}

	public void Hide() {
		bShow = false;
		count = 0;
		gameObject.SetActive (false);
	}

	/// <summary>
	/// For example, x = 5 becomes 4 and y = -2 becomes -1, while z is always set to -7.
	/// </summary>
	public Vector3 CheckForOffScreen(Vector3 v3) {
		if (v3.x >= 4.5f) v3.x = 4;
		if (v3.x <= -4.5f) v3.x = -4;
		if (v3.y >= 3.5f) v3.y = 3;
		if (v3.y <= -1.5f) v3.y = -1;

		v3.z = -7;
		return v3;
	}

	public void Update() {
		if (bShow == true) {
			fTimer += UnityEngine.Time.deltaTime;
			if (fTimer >= 1.5f) {
				Hide();
				fTimer = 0;
			}
		}
	}

}
