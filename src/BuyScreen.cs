using UnityEngine;

public class BuyScreen : MonoBehaviour {

	public MyButtonType MyButtonType;
	public bool bBuyScreen;
	public Renderer reBuyButton;

	/// <summary>
	/// Opens the menu
	/// </summary>
	public void OpenMenu()
	{
		// Clearing bDataRecieved on both open and close means the button waits for fresh data each
		// time.
		animation.Play("BuyScreen_on");
		bBuyScreen = true;
		MyButtonType.bDataRecieved = false;
	}

	/// <summary>
	/// Closes the menu
	/// </summary>
    public void CloseMenu()
    {
		animation.Play("BuyScreen_off");
		bBuyScreen = false;
		MyButtonType.bDataRecieved = false;
	}

	/// <summary>
	/// Fixeds the update.
	/// </summary>
	void FixedUpdate()
	{
	}
}
