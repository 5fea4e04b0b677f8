/*
 * Plays a named clip on its Animation component; its touch, timer and hide fields are neither read
 * nor written here.
 */
using System;
using UnityEngine;
[Serializable]
public class RockButton : MonoBehaviour
{
	public GlobalScripts GlobalScripts;
	
	public bool bBeenTouched;
	
	public float fRockTimer;
	
	public bool bHideInRock;
	
	public GameObject goAlertArrow;
	
	public virtual void PlayAnimation(string anim)
	{
		animation.Play(anim);
	}
	
}
