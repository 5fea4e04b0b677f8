/*
 * Picks the snake skin from the GameSettings object's ST in Start, then swaps the renderer's
 * texture each time ChangeTexture runs; Main schedules that call every fInterval seconds. Idle
 * mode steps through the chosen skin's idle frames, while spin mode shows the skin's first spin
 * frame and FixedUpdate turns the object 20 degrees about its X axis each physics step while the
 * game is not paused. Both modes share index and iTextureAmount, and GlobalScripts is found by
 * object name in Start, so it must exist before either runs.
 */
using UnityEngine;

[System.Serializable]
public class SnakeTextureAnimate : MonoBehaviour
{

	public SnakeType ST;

	public GlobalScripts GlobalScripts;
	public int index;
	public int iTextureAmount;
	public float fInterval;
	
	public bool bIdle;
	public bool bSpin;
	
	public virtual void Start() 
	{
		this.GlobalScripts = (GlobalScripts) GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");

		ST = ((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).ST;
	}
	
	public virtual void ChangeTexture () 
	{
		if (renderer.enabled == true)
		{
			if (bIdle == true)
			{
				// index is raised before the frame is read and wrapped only afterwards, so with
				// iTextureAmount 4 the frames shown are 1, 2, 3, 4, then 1 again; each idle array
				// needs at least iTextureAmount + 1 entries.
				index++;
				
				switch (ST)
				{
				case SnakeType.Snacksss:
					renderer.material.mainTexture = GlobalScripts.SnakeSkins.txSnacksssIdle[index];
					break;
				case SnakeType.DarkViper:
					renderer.material.mainTexture = GlobalScripts.SnakeSkins.txDarkViperIdle[index];
					break;
				case SnakeType.Dragulp:
					renderer.material.mainTexture = GlobalScripts.SnakeSkins.txDragulpIdle[index];
					break;
				case SnakeType.Neo:
					renderer.material.mainTexture = GlobalScripts.SnakeSkins.txNeoIdle[index];
					break;
				case SnakeType.Sparky:
					renderer.material.mainTexture = GlobalScripts.SnakeSkins.txSparkyIdle[index];
					break;
				}

				if (index >= iTextureAmount)
					index = 0;
			}
			
			// The pause check covers only the spin branch; idle frames keep advancing while the
			// game is paused.
			if (GlobalScripts.UIController.GAMEPAUSED == false)
			{
				if (bSpin == true)
				{
					// index moves in spin mode even though only spin frame 0 is shown; with both
					// flags set it advances twice per call.
					index++;
				
					switch(ST)
					{
					case SnakeType.Snacksss:
							renderer.material.mainTexture = GlobalScripts.SnakeSkins.txSnacksssSpin[0];
							break;
					case SnakeType.DarkViper:
							renderer.material.mainTexture = GlobalScripts.SnakeSkins.txDarkViperSpin[0];
							break;
					case SnakeType.Dragulp:
							renderer.material.mainTexture = GlobalScripts.SnakeSkins.txDragulpSpin[0];
							break;
					case SnakeType.Neo:
							renderer.material.mainTexture = GlobalScripts.SnakeSkins.txNeoSpin[0];
							break;
					case SnakeType.Sparky:
							renderer.material.mainTexture = GlobalScripts.SnakeSkins.txSparkySpin[0];
							break;
					}
				}
			
				if (index >= iTextureAmount)
				index = 0;		
			}
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (renderer.enabled == true)
		{
			if (GlobalScripts.UIController.GAMEPAUSED == false )
			{
				if (bSpin == true)
				{
					transform.Rotate(20, 0, 0);
				}
			}
		}
	}
	
	public virtual void Main()
	{
		InvokeRepeating("ChangeTexture", 0, fInterval);
	}
}
