/*
 * Follows the player, found by name in Start, along a single axis: y when bYPos is set and x
 * otherwise. The arrow keeps its own other two coordinates.
 */
using UnityEngine;

public class OutOfBoundsArrow : MonoBehaviour {

	public Transform trPlayer;
	public bool bYPos;

	public void Start() {
		trPlayer = GameObject.Find ("Player").transform;
	}

	public void Update() {

		if (bYPos == true) {
			transform.position = new Vector3 (transform.position.x, trPlayer.position.y, transform.position.z);
		}

		if (bYPos == false) {
			transform.position = new Vector3 (trPlayer.position.x, transform.position.y, transform.position.z);
		}
	}
}
