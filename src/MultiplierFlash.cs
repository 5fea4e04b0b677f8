/*
 * TurnOff clears the player's flash flag when a player is assigned, then destroys its own object.
 */
using UnityEngine;

public class MultiplierFlash : MonoBehaviour {

	public PlayerMovement PlayerMovement;

	public void TurnOff() {
		if (PlayerMovement != null) PlayerMovement.bFlash = false;
		Destroy (gameObject);

	}

}
