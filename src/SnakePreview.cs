/*
 * Cycles a renderer's main texture through the frame array of the snake centered in
 * SelectionManager, stepping every 0.075 seconds once Main schedules it. FixedUpdate keeps ST
 * matched to the center slot.
 */
using UnityEngine;

[System.Serializable]
public class SnakePreview : MonoBehaviour
{
	public GlobalScripts GlobalScripts;
	public SnakeType ST;
	public int index;
	
	public virtual void Main ()
	{
		InvokeRepeating("ChangeTexture", 0, 0.075f);
	}
	
	public virtual void ChangeTexture ()
	{
		// Index is incremented before the lookup and reset after frame 14 is shown. So frames 1 to
		// 14 are used, and each array needs at least 15 entries.
		index++;
		
		switch(ST){
		case SnakeType.Snacksss:
			renderer.material.mainTexture = GlobalScripts.SelectionManager.txSnacksss[index];
			break;
		case SnakeType.DarkViper:
			renderer.material.mainTexture = GlobalScripts.SelectionManager.txDarkViper[index];
			break;
		case SnakeType.Dragulp:
			renderer.material.mainTexture = GlobalScripts.SelectionManager.txDragulp[index];
			break;
		case SnakeType.Neo:
			renderer.material.mainTexture = GlobalScripts.SelectionManager.txNeo[index];
			break;
		case SnakeType.Sparky:
			renderer.material.mainTexture = GlobalScripts.SelectionManager.txSparky[index];
			break;
		}
		
		if(index >= 14) index = 0;
	}
	
	public virtual void FixedUpdate ()
	{
		ST = GlobalScripts.SelectionManager.ST;
	}
}
