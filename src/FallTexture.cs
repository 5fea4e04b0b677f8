/*
 * Gives a falling object the skin that matches the snake type held by the lasting GameSettings
 * object. While the game is not paused and the object is visible, it then spins it about its x
 * axis on each physics step. It turns fRotateAmount degrees per step when the player faces right
 * and the negative amount otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class FallTexture : MonoBehaviour
{
	public GlobalScripts GlobalScripts;

	public SnakeType ST;

	public float fRotateAmount;

	public virtual void Start()
	{
		// Reads the type from the object named "GameSettings"; a type with no case keeps the
		// material's current texture.
		ST = ((GameSettings)UnityEngine.GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).ST;
		switch (ST)
		{
		case SnakeType.Snacksss:
		{
			renderer.material.mainTexture = this.GlobalScripts.SnakeSkins.txSnacksssFall;
			break;
		}
		case SnakeType.DarkViper:
		{
			renderer.material.mainTexture = this.GlobalScripts.SnakeSkins.txDarkViperFall;
			break;
		}
		case SnakeType.Dragulp:
		{
			renderer.material.mainTexture = this.GlobalScripts.SnakeSkins.txDragulpFall;
			break;
		}
		case SnakeType.Neo:
		{
			renderer.material.mainTexture = this.GlobalScripts.SnakeSkins.txNeoFall;
			break;
		}
		case SnakeType.Sparky:
		{
			renderer.material.mainTexture = this.GlobalScripts.SnakeSkins.txSparkyFall;
			break;
		}
		}
	}

	public virtual void FixedUpdate()
	{
		if (!this.GlobalScripts.UIController.GAMEPAUSED && renderer.enabled)
		{
			if (this.GlobalScripts.PlayerMovement.bRight)
			{
				transform.Rotate(fRotateAmount, 0, 0);
			}
			if (!this.GlobalScripts.PlayerMovement.bRight)
			{
				transform.Rotate(-fRotateAmount, 0, 0);
			}
		}
	}
}
