/*
 * Each frame, moves this object to the point 10 units along the camera ray under the mouse, then
 * flattens it onto z = 0.
 */
using UnityEngine;

[System.Serializable]
public class AttachToMouse : MonoBehaviour {


	void Update () 
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		 
		transform.position = ray.GetPoint(10);
		
		Vector3 temp = transform.position;
		temp.z = 0;
		
		
		transform.position = temp;
	}
}
