/*
 * Pauses the Credits animation while one finger touches and resumes it once every finger is
 * lifted.
 */
using UnityEngine;

public class CreditsTouch : MonoBehaviour 
{

	public GameObject goCredits;
	/// <summary>
	/// Makes each speed change happen once per press.
	/// </summary>
	public bool bTouch;
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.touchCount==1 && bTouch==false)
		{
			bTouch = true;
			goCredits.animation["Credits"].speed = 0;
		}
		if(Input.touchCount==0 && bTouch==true)
		{
			bTouch = false;
			goCredits.animation["Credits"].speed= 1;
		}
	}
}
