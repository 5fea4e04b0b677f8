/*
 * Turns the object to face trTarget every frame. GetAngle stores the angle in degrees, from 0 to
 * 180, between the direction to the target and trAngle's forward, and SetPos moves the parent.
 */
using UnityEngine;

public class LookAtMouse : MonoBehaviour {

	public Transform trTarget;
	public Transform trAngle;
	public float fPlayerAngle;

	public void Update () {
		transform.LookAt(trTarget);
	}

	public void GetAngle () {

		Vector3 targetDir = trTarget.position - transform.position;
		Vector3 forward = trAngle.forward;
		fPlayerAngle = Vector3.Angle(targetDir, forward);

	}

	public void SetPos(Vector3 v3Pos) {
		transform.parent.position = v3Pos;
	}

}
