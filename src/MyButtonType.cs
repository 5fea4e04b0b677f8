/*
 * A menu button that darkens when pressed. On release it turns white again, passes its ButtonType
 * to the shared Button component and starts that component's UseButton coroutine. Update shows
 * "Loading" while both loading flags are set.
 */
using UnityEngine;

public class MyButtonType : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public ButtonType BT;
	public Button Button;
	public Renderer reButton;

	public bool bBuyButton;
	public GameObject goWaitingCircle;

	public bool bLoadingButton;
	public bool bLoading;
	public TextMesh tmLoadingText;
	public GameObject goPurchasedText;

	public GameObject goDataLoaded;
	public bool bDataRecieved;

	public void Start() {
		// OnMouseUp depends on this lookup, which searches by object name, having found the
		// component.
		Button = (Button)GameObject.Find("MenuTouchController").GetComponent("Button");
	}

	public void OnMouseDown() {
		ButtonDown ();
	}

	public void OnMouseUp() {	
		ButtonUp ();
		Button.BT = BT;
		StartCoroutine (Button.UseButton ());
	}

	public void ButtonDown() {
		reButton.material.color = new Color (0.403f, 0.364f, 0.215f, 1f);
	}

	public void ButtonUp() {
		reButton.material.color = Color.white;
	}

	public void Update() {
		if (bLoadingButton == true && bLoading == true) tmLoadingText.text = "Loading";
	}

}
