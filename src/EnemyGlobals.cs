/*
 * Holds the per-type speed and points that Enemy and EnemyMovement read, plus live level counters;
 * EnemyCount adds a signed delta, and Enemy passes -1 on each death or removal.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyGlobals : MonoBehaviour{
	public int iRabbitPoints;
	public float fRabbitSpeed;
	
	public int iGreyBirdPoints;
	public float fGreyBirdSpeed;
	
	public int iYellowBirdPoints;
	public float fYellowBirdSpeed;

	public int iRedBirdPoints;
	public float fRedBirdSpeed;
	
	public int iBlueBirdPoints;
	public float fBlueBirdSpeed;
	
	public int iHyperBirdPoints;
	public float fHyperBirdSpeed;
	public int iHyperBirdsInLevel;
	
	public int iEnemiesInLevel;
	public int iEnemyLimit;
	
	public int iRabbitLimit;
	
	public void EnemyCount(int num){
		iEnemiesInLevel += num;
	}
}
