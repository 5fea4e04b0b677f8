/*
 * Plays the named clip on this object's Animation component when PlayAnimation is called.
 */
using System;
using UnityEngine;
[Serializable]
public class RattleTrigger : MonoBehaviour
{
	public GlobalScripts GlobalScripts;
	
	public GameObject goAlertArrow;
	
	public virtual void PlayAnimation(string anim)
	{
		animation.Play(anim);
	}
	
}
