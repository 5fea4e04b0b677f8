/*
 * Flips a local toggle, copies it into TipController.bPlayerWantsTips and swaps the texture to
 * match.
 */
using UnityEngine;

public class DontShowTipsToggle : MonoBehaviour {
	
	public GlobalScripts GlobalScripts;
	public bool bTouched;
	public Texture[] txTexture;

	public void DontShowTips()
	{
		// Starting from false, the first press gives true, so tips are wanted and txTexture[0]
		// shows.
		bTouched = !bTouched;
		if(!bTouched) 
		{
			GlobalScripts.TipController.bPlayerWantsTips = false;
			renderer.material.mainTexture = txTexture[1];
		}
		else if(bTouched)
		{
			GlobalScripts.TipController.bPlayerWantsTips = true;
			renderer.material.mainTexture = txTexture[0];
		}
	}

}
