/*
 * Shows the player's animation by enabling one of several texture renderers, and at start
 * activates the particle object for the snake type stored on GameSettings.
 */
using UnityEngine;

[System.Serializable]
public class PlayerAnimation : MonoBehaviour
{
	public AnimState AS;
	public SnakeType ST;

	public Renderer goIdleTexture;
	public Renderer goSpinTexture;
	public Renderer goAttackTexture;
	public GameObject goSickTexture;
	public Renderer reFallTexture;

	public GameObject goDarkViperParticles;
	public GameObject goDragulpParticles;
	public GameObject goNeoParticles;
	public GameObject goSparkyParticles;

	public bool bAttack;

	void Start()
	{
		SwitchTexture(AnimState.idle);
		ST = ((GameSettings)GameObject.Find("GameSettings").GetComponent("GameSettings")).ST;

		// Snacksss has no case here, so no particle object is activated for it.
		switch (ST)
		{
		case SnakeType.DarkViper:
		goDarkViperParticles.SetActive(true);
		break;

		case SnakeType.Dragulp:
		goDragulpParticles.SetActive(true);
		break;

		case SnakeType.Neo:
		goNeoParticles.SetActive(true);
		break;

		case SnakeType.Sparky:
		goSparkyParticles.SetActive(true);
		break;
		}		
	}

	/// <summary>
	/// Hides all five textures first, so at most one is visible after each call, and a repeated
	/// state just re-enables the same one.
	/// </summary>
	public void SwitchTexture(AnimState animState)
	{
		goIdleTexture.enabled = false;
		goSpinTexture.enabled = false;
		goAttackTexture.enabled = false;
		reFallTexture.enabled = false;

		goSickTexture.SetActive(false);

		// While PlayerMovement.bInRock is true, every texture stays hidden whatever state is
		// requested.
		if (GetComponent<PlayerMovement>().bInRock == false)
		{
		switch(animState)
		{
		case AnimState.idle:
		goIdleTexture.enabled = true;
		break;

		case AnimState.attack:
		goAttackTexture.enabled = true;
		break;

		case AnimState.spin:
		goSpinTexture.enabled = true;
		break;

		case AnimState.sick:
			goSickTexture.SetActive(true);
			break;
		case AnimState.fall:
		reFallTexture.enabled = true;
			break;
		}
		}
	}
}
