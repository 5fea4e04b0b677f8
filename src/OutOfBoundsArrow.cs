using UnityEngine;

/// <summary>
/// Tracks the player on one axis: y if bYPos, otherwise x.
/// </summary>
public class OutOfBoundsArrow : MonoBehaviour {

	public Transform trPlayer;
	public bool bYPos;

	public void Start() {
		// Needs an object named Player present when Start runs.
		trPlayer = GameObject.Find ("Player").transform;
	}

	public void Update() {

		if (bYPos == true) {
			float dummy = trPlayer.position.y;
			transform.position = new Vector3 (transform.position.x, dummy, transform.position.z);
		}

		if (bYPos == false) {
			float dummy = trPlayer.position.x;
			transform.position = new Vector3 (dummy, transform.position.y, transform.position.z);
		}
	}
}
