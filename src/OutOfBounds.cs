/*
 * Shows goArrow while an object tagged Player is inside this trigger and hides it when that object
 * leaves.
 */
using UnityEngine;

public class OutOfBounds : MonoBehaviour {

	public GameObject goArrow;

	public void OnTriggerEnter(Collider other){
		if (other.tag == "Player") goArrow.SetActive(true);
	}

	public void OnTriggerExit(Collider other) {
		if (other.tag == "Player") goArrow.SetActive(false);
	}
}
