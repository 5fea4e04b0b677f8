/*
 * Plays its animation and shows txTexture[0] for "Hunter" or txTexture[1] for "Hawk"; any other
 * name leaves the texture unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class EvadePredator : MonoBehaviour
{
	public Texture[] txTexture;

	public virtual void ShowSign(string sName)
	{
		animation.Play();
		switch (sName)
		{
		case "Hunter":
		{
			renderer.material.mainTexture = txTexture[0];
			break;
		}
		case "Hawk":
		{
			renderer.material.mainTexture = txTexture[1];
			break;
		}
		}
	}
}
