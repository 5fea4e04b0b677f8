/*
 * Leaves the splash scene for "0_StartScene" on the first touch or once timer reaches switchTime
 * seconds; bTouch is set on a touch and cleared when all fingers lift, so a held touch counts only
 * once.
 */
using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour
{
	public Texture[] txSplashScreens;
	public int index;
	public bool bTouch;

 	public float timer;
 	public int switchTime;

	public virtual void SwitchScreen()
 	{
 		Application.LoadLevel("0_StartScene");
 	}

 	public virtual void FixedUpdate()
 	{
		if ( Input.touchCount > 0 && bTouch == false)
		{
			bTouch = true;
			SwitchScreen();
			timer = 0;
			
		}
		
		if (Input.touchCount == 0 && bTouch == true)
		{
			bTouch = false;
		}
		
 		// Qualified because the project's own Time component would otherwise be picked up by the
 		// unqualified name.
 		timer += UnityEngine.Time.deltaTime;
	 	if ( timer >= switchTime)
	 	{
	 		timer = 0;
	 		SwitchScreen();
	 	}
 	}

	public virtual void Main()
	{

	}
}
