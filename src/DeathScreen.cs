/*
 * Loads the end scene when EndGame is called.
 */
using UnityEngine;

public class DeathScreen : MonoBehaviour 
{

	public void EndGame()
	{
		Application.LoadLevel("3_EndScene");
	}

}
