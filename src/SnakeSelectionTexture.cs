/*
 * Animates one carousel slot's texture through a snake's frame array every fInterval seconds.
 * Start finds the object named GlobalScripts and copies from SelectionManager the snake type for
 * this slot (SP). Main starts the repeating ChangeTexture call.
 */
using UnityEngine;

[System.Serializable]
public class SnakeSelectionTexture : MonoBehaviour
{
	public SelectionPosition SP;
	public SnakeType ST;
	public GlobalScripts GlobalScripts;
	public int index;
	
	public int iTextureAmount;
	public float fInterval;
	
	public virtual void Start ()
	{
		GlobalScripts = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
		
		switch(SP){
		case SelectionPosition.Center:
			// The type is copied only once, here, so later changes to the manager's slot fields do
			// not reach this component.
			ST = GlobalScripts.SelectionManager.ST;
			break;
		case SelectionPosition.Left:
			ST = GlobalScripts.SelectionManager.STleft;
			break;
		case SelectionPosition.LeftBack:
			ST = GlobalScripts.SelectionManager.STleftBack;
			break;
		case SelectionPosition.Right:
			ST = GlobalScripts.SelectionManager.STright;
			break;
		case SelectionPosition.RightBack:
			ST = GlobalScripts.SelectionManager.STrightBack;
			break;
		}
	}
	
	public virtual void Main ()
	{
		InvokeRepeating("ChangeTexture", 0, fInterval);
	}
	
	
	public virtual void ChangeTexture ()
	{
		// Index is incremented before use and reset after reaching iTextureAmount, so entries 1 to
		// iTextureAmount are shown. For example, with 14 the array needs 15 entries.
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
		
		if(index >= iTextureAmount) index = 0;
	}
}
