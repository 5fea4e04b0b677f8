/*
 * Spins its object about the local x axis by fRotateAmount degrees each physics step, only while
 * its renderer is enabled.
 */
using System;
using UnityEngine;
[Serializable]
public class PurchasedLight : MonoBehaviour
{
	public float fRotateAmount;
	
	public virtual void FixedUpdate()
	{
		if (renderer.enabled)
		{
			transform.Rotate(fRotateAmount, 0, 0);
		}
	}
	
}
