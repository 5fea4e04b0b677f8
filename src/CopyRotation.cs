/*
 * Copies goJumpAngle's rotation onto this object every frame.
 */
using UnityEngine;

public class CopyRotation : MonoBehaviour 
{
	public GameObject goJumpAngle;
	
	void Update () 
	{
		transform.rotation = goJumpAngle.transform.rotation;
	}
}
