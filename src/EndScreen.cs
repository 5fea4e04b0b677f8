/*
 * On load, looks up the UIController, passes it to the retry button and GlobalScripts, and shows
 * the scores. It shows the win object with applause when the end condition is exactly "You Are
 * Full", and the game-over object with the other sound otherwise. The ad banner is hidden whether
 * or not a controller was found.
 */
using System;
using UnityEngine;

[Serializable]
public class EndScreen : MonoBehaviour{
	public NoiseType NT;
	public GlobalScripts GlobalScripts;
	public UIController UIController;
	public GameObject goUIController;
	public GameObject goYesss;
	public GameObject goGameOver;
	public Button RetryButton;
	
	public void Start(){
		goUIController = GameObject.Find("UIController");
		UIController = (UIController)GameObject.Find("UIController").GetComponent("UIController");
		if(UIController == null)
			UIController = (UIController)GameObject.Find("UIController").GetComponent("UIController");
		
		if(UIController != null){
			RetryButton.UIController = goUIController;
			GlobalScripts.UIController = UIController;
			UIController.DisplayScores();
			
			if(UIController.sEndCondition == "You Are Full"){
				goYesss.SetActive(true);
				GlobalScripts.Sound.MakeNoise(NoiseType.Applause);
			}
			
			if(UIController.sEndCondition != "You Are Full"){
				goGameOver.SetActive(true);
				GlobalScripts.Sound.MakeNoise(NoiseType.WahWah);
			}
		}
		
		AdMobAndroid.hideBanner (false);
	}
}
