/*
 * Creates iSpawnPos grey birds at the trSpawnPos points and parents them to this object. The speed
 * for the current level comes from fLevelSpeed. In lerp mode each bird gets its own start and end
 * transform and a lerp speed for EnemyMovement to use. Otherwise the sAnimationName animation
 * moves the whole group at that speed.
 */
using System;
using UnityEngine;

[Serializable]
public class Formation : MonoBehaviour
{
	public GlobalScripts GlobalScripts;

	public Transform trGreyBird;

	public Transform trYellowBird;

	public Transform trRedBird;

	public Transform trBlueBird;

	public Transform[] trSpawnPos;

	public int iSpawnPos;

	public Transform[] trLerpPos;

	public float fSpeed;

	public float[] fLevelSpeed;

	public string sAnimationName;

	public bool bLerpFormation;

	public bool bLoopLerp;

	public bool bOffsetStart;

	public float fStartOffset;

	public virtual void Start()
	{
		this.GlobalScripts = (GlobalScripts)UnityEngine.GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
		fSpeed = fLevelSpeed[this.GlobalScripts.UIController.iLevel];
		// trSpawnPos, and trLerpPos in lerp mode, need at least iSpawnPos entries.
		for (int i = 0; i < iSpawnPos; i++)
		{
			Transform clone = (Transform)UnityEngine.Object.Instantiate(trGreyBird, trSpawnPos[i].position, trSpawnPos[i].rotation);
			((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).bFormation = true;
			clone.parent = transform;
			if (bLerpFormation)
			{
				((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).bLerpFormation = true;
				((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).trLerpStart = trSpawnPos[i];
				((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).trLerpEnd = trLerpPos[i];
				((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).fLerpSpeed = fSpeed / 30;
				if (bLoopLerp)
				{
					((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).bLoopLerp = true;
				}
				if (bOffsetStart)
				{
					((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).fStartOffset = fStartOffset;
					((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).iStartIndex = i + 1;
				}
			}
		}
		if (!bLerpFormation)
		{
			animation.Play();
			animation[sAnimationName].speed = fSpeed;
		}
	}

	/// <summary>
	/// Destroying this object also removes the birds parented to it.
	/// </summary>
	public virtual void Destroy()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
