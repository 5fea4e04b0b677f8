/*
 * Clicking this object's collider reloads the scene at build index 0.
 */
using System;
using UnityEngine;
[Serializable]
public class Retry : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel(0);
	}
	
}
