/*
 * Handles a tip card's button: with bShowNext it asks TipController for tip iNextNum and hides
 * this card. When done, it hides the card and the menu background and unpauses the game.
 */
using UnityEngine;

[System.Serializable]
public class TipButton : MonoBehaviour
{
	public GlobalScripts GlobalScripts;
	public Animation animTipHide;

	public bool bShowNext;
	public int iNextNum;
	
	public bool bDone;
	
	public virtual void Press()
	{
		// With tips turned off ShowTip does nothing, so this forces the closing path; if bShowNext
		// is also set, both blocks run and TipHide plays twice.
		if (GlobalScripts.TipController.bPlayerWantsTips == false)
		{
			bDone = true;
		}
	
		if (bShowNext == true)
		{
			GlobalScripts.TipController.ShowTip(iNextNum);
			animTipHide.Play("TipHide");
		}
		
		if (bDone == true)
		{
			GlobalScripts.MenuBackground.bShow = false;
			animTipHide.Play("TipHide");
			GlobalScripts.UIController.GAMEPAUSED = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
