/*
 * Each frame, copies one coordinate of the object named Player onto this object: Y when bYPos is
 * true, otherwise X, leaving the other two coordinates unchanged.
 */
using UnityEngine;

[System.Serializable]
public class OutOfBoundsArrow1 : MonoBehaviour
{
	public Transform trPlayer;

	public bool bYPos;

	void Start()
	{
		trPlayer = GameObject.Find("Player").transform;
	}
	
	void Update()
	{
	if (bYPos)
	{
		float fNewYPos = trPlayer.position.y;
		Vector3 V3NewYPos = transform.position;
		V3NewYPos.y = fNewYPos;
		transform.position = V3NewYPos;
	}

	if (!bYPos)		
	{
		float fNewXPos = trPlayer.position.x;
		Vector3 V3NewXPos = transform.position;
		V3NewXPos.x = fNewXPos;
		transform.position = V3NewXPos;
	}
	}
}
