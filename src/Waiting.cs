/*
 * Spins the object about its z axis by fRotateAmount degrees every physics step.
 */
using UnityEngine;

[System.Serializable]
public class Waiting : MonoBehaviour 
{
	public float fRotateAmount = 0;
	
	void FixedUpdate()
	{
		transform.Rotate(0,0,fRotateAmount);
	}
}
