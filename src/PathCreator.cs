/*
 * Records the drawn path as a fixed array of spawned point objects. While StartPath is set,
 * FixedUpdate drops a new point at this object's position whenever it is at least fSpawnDist from
 * the last point. ClearPoints destroys the point at the creature's current index as it is reached.
 */
using UnityEngine;

[System.Serializable]
public class PathCreator : MonoBehaviour 
{
	
	public Transform Creature;
	public Transform PathPoint;
	public Transform PointPreFab;
	
	public bool StartPath;
	public bool CleanUp;

	public Transform[] PointList;
	
	public int PointNumber;
	
	public float fSpawnDist;
	
	public CreatureMovement CreatureMovement;
	
	// Use this for initialization
	void Start () 
	{
		StartPath = false;
		CleanUp = false;
	}
	
	void FixedUpdate()
	{
			if(StartPath == true)
			{
				float dist = Vector3.Distance(PathPoint.position, 
												transform.position);
				
				if(dist >= fSpawnDist)
				{
					if(PointNumber < PointList.Length)
					{
					SpawnPoint();
					}
				}
			}
	}
	
	public virtual void SpawnPoint()
	{
		Transform CreatePoint = Instantiate(PointPreFab, 
										transform.position,
												transform.rotation)
												as Transform;
		
		PathPoint = CreatePoint;
		
		AddPoint();
	}
	
	public virtual void AddPoint()
	{
	
		PointList[PointNumber] = PathPoint;
		PointNumber ++;
	}
	
	public virtual void ClearPoints()
	{
		if(PointList[CreatureMovement.PointNumber] != null)
		{
		Destroy(PointList[CreatureMovement.PointNumber].gameObject);
		}
		
		PointList[CreatureMovement.PointNumber] = null;
	}
	
	public virtual void NewArray()
	{
		PointNumber = 0;
		
		// Seeding PathPoint with the creature means the first point appears once this object is
		// fSpawnDist away from the creature.
		PathPoint = Creature; 
		// Capacity is 50: once PointNumber reaches it, FixedUpdate stops spawning instead of
		// writing past the end.
		PointList = new Transform[50];
	}
}
