/*
 * Each frame, reads the attack flag from PlayerMovement through GlobalScripts.
 */
using UnityEngine;
public class AttackTexture : MonoBehaviour
{
	public GlobalScripts GlobalScripts;

	public Transform trLookAtMouse;
	
	void Update () 
	{
		if(this.GlobalScripts.PlayerMovement.bAttack)
		{
			
		}
	}
}
