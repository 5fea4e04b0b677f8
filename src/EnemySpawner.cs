/*
 * Spawns enemies from one point on a timer. FixedUpdate adds up time until fSpawnTime, sets bSpawn
 * and starts the Spawn coroutine. Spawn waits a random delay, creates an enemy if the level is
 * under its enemy limit, then clears bSpawn and bSpawnReset so the timer runs again. Ground
 * spawners create trEnemy and start spawning in Start. Other spawners pick a trBird entry by
 * level-weighted odds and run only when bCanSpawn is already true. Each enemy gets this spawner
 * and its direction, and the shared enemy count rises by one.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemySpawner : MonoBehaviour
{
	public GlobalScripts GS;

	public Transform[] trBird;

	/// <summary>
	/// Index into trBird used by SpawnEnemy; levels without a case in the switch reuse the last
	/// value.
	/// </summary>
	public int spawnIndex;

	public Transform trEnemy;

	public bool bLeft;

	public float fSpawnTimeLow;

	public float fSPawnTimeHigh;

	public bool bSpawn;

	public bool bCanSpawn;

	public bool bSpawnReset;

	public bool bGroundSpawner;

	public float fSpawnTimer;

	/// <summary>
	/// Seconds FixedUpdate adds up before it flags a spawn; taken from fLevelSpawnTime for levels
	/// up to 7, otherwise left as it was.
	/// </summary>
	public float fSpawnTime;

	public float[] fLevelSpawnTime;

	public virtual void Start()
	{
		if (bGroundSpawner)
		{
			bCanSpawn = true;
			StartCoroutine_Auto(Spawn());
		}
	}

	public virtual System.Collections.IEnumerator Spawn()
	{
		if (GS.UIController.GAMEPAUSED)
		{
			yield break;
		}
		// Set here too for the spawn that Start begins, so FixedUpdate starts no second one while
		// this one waits.
		bSpawnReset = true;
		// The float Random.Range can return any delay from fSpawnTimeLow to fSPawnTimeHigh, for
		// example 1 to 3 seconds, on top of the timer.
		yield return new WaitForSeconds(UnityEngine.Random.Range(fSpawnTimeLow, fSPawnTimeHigh));
		// The limit is checked after the wait, so enemies that spawned or left during the delay
		// are counted.
		if (GS.EnemyGlobals.iEnemiesInLevel < GS.EnemyGlobals.iEnemyLimit)
		{
			if (GS.UIController.iLevel <= 7)
			{
				fSpawnTime = fLevelSpawnTime[GS.UIController.iLevel];
			}
			if (bGroundSpawner)
			{
				Transform clone = (Transform)UnityEngine.Object.Instantiate(trEnemy, transform.position, transform.rotation);
				((Enemy)clone.GetComponent(typeof(Enemy))).EnemySpawner = this;
				((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).bLeft = bLeft;
				GS.EnemyGlobals.EnemyCount(1);
			}
			if (!bGroundSpawner)
			{
				// With 8 or more enemies and no hyper bird, one trBird[4] spawns first; spawnIndex
				// is restored afterwards so levels without a case below keep their previous pick.
				if (GS.EnemyGlobals.iEnemiesInLevel >= 8 && GS.EnemyGlobals.iHyperBirdsInLevel == 0)
				{
					int iLastIndex = spawnIndex;
					spawnIndex = 4;
					GS.EnemyGlobals.iHyperBirdsInLevel = GS.EnemyGlobals.iHyperBirdsInLevel + 1;
					SpawnEnemy();
					spawnIndex = iLastIndex;
				}
				switch (GS.UIController.iLevel)
				{
				case 2:
				{
					spawnIndex = 0;
					break;
				}
				case 3:
				{
					// The int Range gives 0 to 99, so 0 to 75 picks index 0 with 76% odds and
					// index 1 gets 24%.
					int iPercent = UnityEngine.Random.Range(0, 100);
					if (iPercent <= 75)
					{
						spawnIndex = 0;
					}
					if (iPercent > 75)
					{
						spawnIndex = 1;
					}
					break;
				}
				case 4:
				{
					int iPercent = UnityEngine.Random.Range(0, 100);
					if (iPercent <= 65)
					{
						spawnIndex = 0;
					}
					if (iPercent > 65)
					{
						spawnIndex = 1;
					}
					break;
				}
				case 5:
				{
					// 0 to 50 gives 51%, 51 to 85 gives 35%, 86 to 99 gives 14%.
					int iPercent = UnityEngine.Random.Range(0, 100);
					if (iPercent <= 50)
					{
						spawnIndex = 0;
					}
					if (iPercent > 50 && iPercent <= 85)
					{
						spawnIndex = 1;
					}
					if (iPercent > 85)
					{
						spawnIndex = 2;
					}
					break;
				}
				case 6:
				{
					// Odds are 31%, 24%, 31% and 14% for indices 0 to 3.
					int iPercent = UnityEngine.Random.Range(0, 100);
					if (iPercent <= 30)
					{
						spawnIndex = 0;
					}
					if (iPercent > 30 && iPercent < 55)
					{
						spawnIndex = 1;
					}
					if (iPercent >= 55 && iPercent <= 85)
					{
						spawnIndex = 2;
					}
					if (iPercent > 85)
					{
						spawnIndex = 3;
					}
					break;
				}
				case 7:
				{
					// Odds are 16%, 29%, 41% and 14% for indices 0 to 3.
					int iPercent = UnityEngine.Random.Range(0, 100);
					if (iPercent <= 15)
					{
						spawnIndex = 0;
					}
					if (iPercent > 15 && iPercent < 45)
					{
						spawnIndex = 1;
					}
					if (iPercent >= 45 && iPercent <= 85)
					{
						spawnIndex = 2;
					}
					if (iPercent > 85)
					{
						spawnIndex = 3;
					}
					break;
				}
				case 8:
				{
					// Odds are 6%, 29%, 36% and 29% for indices 0 to 3.
					int iPercent = UnityEngine.Random.Range(0, 100);
					if (iPercent <= 5)
					{
						spawnIndex = 0;
					}
					if (iPercent > 5 && iPercent < 35)
					{
						spawnIndex = 1;
					}
					if (iPercent >= 35 && iPercent <= 70)
					{
						spawnIndex = 2;
					}
					if (iPercent > 70)
					{
						spawnIndex = 3;
					}
					break;
				}
				}
				SpawnEnemy();
			}
		}
		// Runs even when the limit blocked the spawn, so a blocked attempt just waits another full
		// timer cycle.
		bSpawnReset = false;
		bSpawn = false;
	}

	public virtual void SpawnEnemy()
	{
		Transform clone = (Transform)UnityEngine.Object.Instantiate(trBird[spawnIndex], transform.position, transform.rotation);
		((Enemy)clone.GetComponent(typeof(Enemy))).EnemySpawner = this;
		((EnemyMovement)clone.GetComponent(typeof(EnemyMovement))).bLeft = bLeft;
		GS.EnemyGlobals.EnemyCount(1);
	}

	public virtual void FixedUpdate()
	{
		if (!GS.UIController.GAMEPAUSED && bCanSpawn)
		{
			// bSpawnReset stops a second coroutine from starting while one is still waiting.
			if (bSpawn && !bSpawnReset)
			{
				bSpawnReset = true;
				StartCoroutine_Auto(Spawn());
			}
			// With fSpawnTime 2 and steps of 0.02 seconds, a spawn is flagged after 100 steps and
			// the timer restarts at 0.
			if (!bSpawn)
			{
				fSpawnTimer += UnityEngine.Time.deltaTime;
				if (fSpawnTimer >= fSpawnTime)
				{
					fSpawnTimer = 0;
					bSpawn = true;
				}
			}
		}
	}
}
