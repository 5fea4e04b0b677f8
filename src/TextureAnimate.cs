/*
 * Flipbook animation: Main schedules ChangeTexture every fInterval seconds, and each call moves
 * the renderer on to the next texture in txTexture. Frames advance only while the game is unpaused
 * unless bAnimateWhenPaused is set, in which case they advance regardless. At the wrap, bOneCycle
 * clears PlayerMovement.bSwitchTexture and bDestroyAfterAnimation destroys the object, which also
 * ends the repeating call.
 */
using UnityEngine;

[System.Serializable]
public class TextureAnimate : MonoBehaviour
{

	public GlobalScripts GlobalScripts;
	public Texture[] txTexture;
	public int index;
	public int iTextureAmount;
	public float fInterval;
	
	public bool bOneCycle;
	public bool bDestroyAfterAnimation;
	public bool bAnimateWhenPaused;


	public virtual void Start() 
	{
		this.GlobalScripts = (GlobalScripts) GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
	}
	
	public virtual void ChangeTexture () 
	{
		
		if (renderer.enabled == true)
		{
			if (bAnimateWhenPaused == false)
			{
				
			if (GlobalScripts.UIController.GAMEPAUSED == false )
			{
				// The increment comes before the read and the wrap after it, so with
				// iTextureAmount 3 frames 1, 2, 3 are shown and txTexture needs iTextureAmount + 1
				// entries.
				index++;
				renderer.material.mainTexture = txTexture[index];
				
				if (index >= iTextureAmount)
				{
					index = 0;
					
					if (bOneCycle == true)
					{
						GlobalScripts.PlayerMovement.bSwitchTexture = false;
					}
					
					if (bDestroyAfterAnimation == true)
					Destroy(this.gameObject);
				}
			}	
			}
			
			// Exclusive with the block above, and it skips the pause check entirely.
			if (bAnimateWhenPaused == true)
			{
				index++;
				renderer.material.mainTexture = txTexture[index];
				
				if (index >= iTextureAmount)
				{
					index = 0;
					
					if (bOneCycle == true)
					{
						GlobalScripts.PlayerMovement.bSwitchTexture = false;
					}
					
					if (bDestroyAfterAnimation == true)
					Destroy(this.gameObject);
				}
			}		
			
		}
		
	}
	
	public virtual void Main()
	{
		InvokeRepeating("ChangeTexture", 0, fInterval);
	}
}
