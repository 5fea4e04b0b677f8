/*
 * Runs a tutorial sequence: Start pauses the game and shows goTip[0], and each ShowTip call shows
 * the current tip, hides the previous one and advances index. When index reaches 5, or SkipTip is
 * called, the background and skip text go away, the music restarts through MusicOff then MusicOn,
 * and the game unpauses.
 */
using UnityEngine;

[System.Serializable]
public class Tips : MonoBehaviour
{

	public GlobalScripts GlobalScripts;
	public GameObject[] goTip;
	public int index;

	public GameObject goSkipText;
	public GameObject goTipBG;

	public virtual void Start()
	{
		GlobalScripts.UIController.GAMEPAUSED = true;
		ShowTip();
	}

	public virtual void ShowTip()
	{
		goTipBG.SetActive(true);
		
		if (goTip[index] != null)
		goTip[index].GetComponent("Animation").animation.Play("TipShow");
		
		if (index > 0 && goTip[index-1] != null)
		goTip[index-1].GetComponent("Animation").animation.Play("TipHide");
		
		// Checked before index++, so the sixth call (index 5) closes the sequence after trying to
		// show goTip[5]; goTip therefore needs at least six entries.
		if (index >= 5)
		{
			goTipBG.SetActive(false);
			Destroy(goSkipText);
			
			GlobalScripts.Sound.MusicOff();
			GlobalScripts.Sound.MusicOn();
			
			GlobalScripts.UIController.GAMEPAUSED = false;
		}
		
		
		index++;
	}
	
	public virtual void SkipTip()
	{
		// index already points one past the visible tip, so index - 1 is the tip on screen.
		if (index > 0 && goTip[index - 1] != null)
		goTip[index - 1].GetComponent("Animation").animation.Play("TipHide");
		
		goTipBG.SetActive(false);
		Destroy(goSkipText);
		
		GlobalScripts.Sound.MusicOff();
		GlobalScripts.Sound.MusicOn();
		
		GlobalScripts.UIController.GAMEPAUSED = false;
		
	}

	public virtual void Main()
	{
	}
}
