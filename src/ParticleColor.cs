/*
 * Once at start, reads the snake type from the GameSettings object and tints this object's
 * material with the matching color set in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class ParticleColor : MonoBehaviour
{
	public SnakeType ST;

	public Color cSnacksssColor;

	public Color cDarkViperColor;

	public Color cDragulpColor;

	public Color cNeoColor;

	public Color cSparkyColor;

	void Start()
	{
		ST = ((GameSettings)GameObject.Find("GameSettings").GetComponent("GameSettings")).ST;

		// Any snake type without a case here leaves the material's existing color in place.
		switch (ST)
		{
		case SnakeType.Snacksss:
		renderer.material.color = cSnacksssColor;
		break;

		case SnakeType.DarkViper:
		renderer.material.color = cDarkViperColor;
		break;

		case SnakeType.Dragulp:
		renderer.material.color = cDragulpColor;
		break;

		case SnakeType.Neo:
		renderer.material.color = cNeoColor;
		break;

		case SnakeType.Sparky:
		renderer.material.color = cSparkyColor;
		break;
		}	
	}
}
