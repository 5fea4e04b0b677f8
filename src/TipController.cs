/*
 * Shows tips from goTip by index, but only when bPlayerWantsTips is true; showing turns on the
 * menu camera and menu background, activates the tip, and plays TipShow. HideTip plays TipHide
 * whatever the preference.
 */
using UnityEngine;

[System.Serializable]
public class TipController : MonoBehaviour
{
	public GlobalScripts GlobalScripts;
	public GameObject[] goTip;
	public GameObject goMenuCamera;

	public bool bPlayerWantsTips;
	
	public virtual void ShowTip(int index)
	{
		if (bPlayerWantsTips == true)
		{
			goMenuCamera.SetActive(true);
			if (GlobalScripts.MenuBackground.bShow == false)
			GlobalScripts.MenuBackground.bShow = true;
		
			// Activates the tip together with all of its children before its show animation
			// starts.
			goTip[index].SetActiveRecursively(true);
			goTip[index].animation.Play("TipShow");
		}
	}

	public virtual void HideTip(int index)
	{
		goTip[index].animation.Play("TipHide");
	}
	
	public virtual void Main()
	{
	}
}
