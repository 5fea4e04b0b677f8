using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour 
{
	public ButtonType BT;
	public SnakeType ST;
	
	public GlobalScripts GlobalScripts;
	
	public TipButton TipButton;				// the don't show tips button
	public DontShowTipsToggle DontShowTips;		// the don't show tips renderer on the button
	public BuyScreen BuyScreen;				//BuyScreen includes Buy and BUyConfirmation buttons
	
	public GameObject goPauseMenu;			// The pause menu. Which will be turned off/on with the GamePaused bool
	public GameObject UIController;			// THe GUI for the GameScene.
	
	public Renderer reSound;			//The Sound BUtton. Changes between On and Off
	public Texture[] txTexture;			// Textures for the Sound BUtton
	public bool bToggle;				// Sound toggle
	
	public bool bTouchedIt;
	public bool bTouchedDown;
	
	public AudioSource Button0;			// toggle sound on/off
	public AudioSource Button1;			// Generic button touch sound
	public AudioSource ArrowButton;		// Arrows play different sound
	
	public MyButtonType sMyButtonType;
	
	public GameObject goLoadingScreen;	// The LoadingScreen GameObject, turn on when loading level
	
	public MyButtonType MyBuyButton;	// Gets the buy buttons MyButtonType script on Start for Purchased/Waiting Texts
	public bool touchedPause;
	
	public void togglePaused()
	{
		touchedPause = false;
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () 
	{
		touchedPause = false;
		if(reSound!=null)
		{
			if(!GlobalScripts.GameSettings.bAudio)
				reSound.material.mainTexture = txTexture[1];			//Sound off
			else
				reSound.material.mainTexture = txTexture[0];			//Sound On
		}
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () 
	{
		if(Input.touchCount == 1)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 100f))
			{
				if(hit.collider.tag == "Button" && bTouchedIt == false)
				{
					bTouchedIt = true;
					BT = ((MyButtonType)hit.collider.GetComponent(typeof(MyButtonType))).BT;
				}
				
				if(hit.collider.tag != "Button" && bTouchedIt == true)
				{
					bTouchedIt = false;
					bTouchedDown = false;
				}
			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && bTouchedIt == true)
			{
				bTouchedDown = true;
				//Checks if it has this component. Dumb function really.
				if((MyButtonType)hit.collider.GetComponent(typeof(MyButtonType))!=null)	
				{
					sMyButtonType = ((MyButtonType)hit.collider.GetComponent(typeof(MyButtonType)));
					sMyButtonType.ButtonDown();
				}
			}
		}
		
		if(Input.touchCount == 0)
		{
			if(bTouchedIt==true && bTouchedDown==true)
			{
				ButtonColorReset();
				bTouchedDown = false;
				StartCoroutine(UseButton());
			}
			
			ButtonColorReset();
			bTouchedIt = false;
			bTouchedDown = false;
		}
	}

	/// <summary>
	/// Sets the Button Color Back to White 
	/// </summary>
	public void ButtonColorReset()
	{
        if(sMyButtonType!=null)
			sMyButtonType.ButtonUp();
	}

	/// <summary>
	/// Uses the Button that was Clicked
	/// </summary>
	public IEnumerator UseButton()
	{
		if(GlobalScripts.GameSettings.bAudio && BT != ButtonType.Left && BT != ButtonType.Right && BT != ButtonType.Tip)	// Sound Layers
			Button1.Play();

		switch(BT)
		{
			case ButtonType.Info:
			goLoadingScreen.SetActive(true);
			yield return new WaitForSeconds(0.25f);
			Application.LoadLevel("4_InfoScene");
			break;
			
			case ButtonType.Star:
			
			break;
			
			case ButtonType.Trophy:
			
			break;
			
			case ButtonType.Back:
			if(goLoadingScreen!=null)
				goLoadingScreen.SetActive(true);
			yield return new WaitForSeconds(0.25f);
			Application.LoadLevel("0_StartScene");
			break;
			
			case ButtonType.Play:
			goLoadingScreen.SetActive(true);
			yield return new WaitForSeconds(0.25f);
			Application.LoadLevel("1_SelectionScene");
			break;
			
			case ButtonType.Retry:	
			if(UIController!=null)
				Destroy(UIController);
			goLoadingScreen.SetActive(true);			
			yield return new WaitForSeconds(0.25f);
	        Application.LoadLevel("0_StartScene");
			break;
			
			case ButtonType.Share:
			print("Share");
			Application.OpenURL("https://m.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=http%3A%2F%2Fwww.game.example&picture=http%3A%2F%2Fwww.game.example%2Fshare_banner_android.jpg&name=Snacksss%20High%20Score!&description=I%20just%20earned%20a%20new%20top%20score%20of%20"+GlobalScripts.UIController.iEndScore+"%20in%20the%20Snacksss%20game%20for%20Android.%20Think%20you%20can%20top%20that?%20Let's%20see%20you%20try.&redirect_uri=http%3A%2F%2Fwww.game.example"); //Go to say on Facebook stuff..
			break;
			
			
// ---------------------- Selection Screen ----------------------------------
			
			case ButtonType.Left:
			if(GlobalScripts.GameSettings.bAudio)
				ArrowButton.Play();
			
			StartCoroutine(GlobalScripts.SelectionManager.CycleSelection(-1));
			break;
			
			case ButtonType.Right:
			if(GlobalScripts.GameSettings.bAudio)
				ArrowButton.Play();
			
			StartCoroutine(GlobalScripts.SelectionManager.CycleSelection(1));
			break;
			
			case ButtonType.Selection:
			((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).ST = GlobalScripts.SelectionManager.ST;
			goLoadingScreen.SetActive(true);
			yield return new WaitForSeconds(0.25f);
			Application.LoadLevel("2_GameScene");
			break;
			
// ---------------------- Tip Buttons ----------------------------------
			
			case ButtonType.Tip:
			GlobalScripts.Tips.ShowTip();
			if(GlobalScripts.GameSettings.bAudio)
				ArrowButton.Play();
			break;
			
			case ButtonType.SkipTip:
			GlobalScripts.Tips.SkipTip();
			break;
			
			case ButtonType.DontShowTip:
			DontShowTips.DontShowTips();
			TipButton.Press();
			break;
			
			
			
// ---------------------- Buy Menu ------------------------------------			
			
			case ButtonType.Buy:
			BuyScreen.OpenMenu();
			Request();
			MyBuyButton.goPurchasedText.SetActive(false);
			MyBuyButton.goWaitingCircle.SetActive(true);
			break;
			
			case ButtonType.BuyConfirmation:
			print("Buy Confirmation");
			break;
			
			case ButtonType.Cancel:
			BuyScreen.CloseMenu();
			break;
			
// ---------------------- Pause Menu -----------------------------------
			 case ButtonType.Rattle:
			StartCoroutine(GlobalScripts.PlayerMovement.Rattle(true));
			break;
			
			case ButtonType.Rock:
			GlobalScripts.PlayerMovement.HideInRock(true);
			break;
			
			case ButtonType.Pause:
			if(!touchedPause)
			{
				GlobalScripts.UIController.GAMEPAUSED = !GlobalScripts.UIController.GAMEPAUSED;	// Pause
				if(GlobalScripts.UIController.GAMEPAUSED)	// If paused - Pause Menu ON.
					goPauseMenu.SetActive(true);
				else if(!GlobalScripts.UIController.GAMEPAUSED)
					goPauseMenu.SetActive(false);			// If unpause - Turn off Pause Menu
				touchedPause = true;
				Invoke("togglePaused", 0.5f);
			}
			break;
			
			case ButtonType.Sound:
			bToggle = GlobalScripts.GameSettings.bAudio;
			bToggle = !bToggle;
			switch(bToggle)
			{
				case true:
				GlobalScripts.GameSettings.AudioChange(true);
				reSound.material.mainTexture = txTexture[0];
				Button0.Play();
				break;
				
				case false:
				GlobalScripts.GameSettings.AudioChange(false);
				reSound.material.mainTexture = txTexture[1];
				break;
			}
			break;
			
			case ButtonType.ExitGame:
        	#if UNITY_EDITOR
		    UnityEditor.EditorApplication.isPlaying = false;
       	 	#else
			Application.Quit();
		    #endif

			break;

// ---------------------- Debug Menu - Test - ----------------------------------
			 case ButtonType.Test:
			Debug.Log("Reset PlayerPrefs");
			PlayerPrefs.SetInt("DarkViper", 0);
			PlayerPrefs.SetInt("Dragulp", 0);
			PlayerPrefs.SetInt("Neo", 0);
			PlayerPrefs.SetInt("Sparky", 0);
			break;
			
			
			
			case ButtonType.OldPurchases:
			Debug.Log("Old Purchases");
			break;
			
	      }
		
	}

	/// <summary>
	/// Request a Snake
	/// </summary>
	public virtual void Request()
	{
		switch(GlobalScripts.SelectionManager.ST)
		{
			case SnakeType.DarkViper:
			break;
		
			case SnakeType.Dragulp:
			break;
		
			case SnakeType.Neo:
			break;
		
			case SnakeType.Sparky:
			break;
		}
	}
}
