/*
 * Builds a row of enemy icons: each AddToString call clones the prefab for that enemy type at
 * trPosition, then moves trPosition 0.5 units along X, so a cursor starting at x = 0 places icons
 * at 0, 0.5, 1.0.
 */
using UnityEngine;

[System.Serializable]
public class StringOfEnemies : MonoBehaviour
{
	/// <summary>
	/// Indexed by enemy type: 0 Rabbit, 1 GreyBird, 2 YellowBird, 3 RedBird, 4 BlueBird.
	/// </summary>
	public Transform[] trTexture;
	public Transform trPosition;

	public virtual void AddToString(EnemyType ET)
	{

		switch(ET)
		{
			case EnemyType.Rabbit:
			Instantiate(trTexture[0], trPosition.position, trTexture[0].rotation);
			break;
			
			case EnemyType.GreyBird:
			Instantiate(trTexture[1], trPosition.position, trTexture[1].rotation);
			break;
			
			case EnemyType.YellowBird:
			Instantiate(trTexture[2], trPosition.position, trTexture[2].rotation);
			break;
			
			case EnemyType.RedBird:
			Instantiate(trTexture[3], trPosition.position, trTexture[3].rotation);
			break;
			
			case EnemyType.BlueBird:
			Instantiate(trTexture[4], trPosition.position, trTexture[4].rotation);
			break;
		}

		// The cursor moves even for a type with no case, which leaves an empty slot in the row.
		Vector3 position = trPosition.position;
		position.x += 0.50f;
		trPosition.position = position;
	}

	public virtual void Main()
	{

	}
}
