/*
 * SwitchMenu hides the first four menus, then shows the one that matches index 1 to 4, with the
 * menu camera on for every one except menu 3. goMenu5 is never touched here. Any other index
 * leaves all four hidden and the camera as it was.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	
	public GameObject goMenu1;
	public GameObject goMenu2;
	public GameObject goMenu3;
	public GameObject goMenu4;
	public GameObject goMenu5;
	public GameObject goMenuCamera;
	
	public void SwitchMenu(int index) {
		goMenu1.SetActive (false);
		goMenu2.SetActive (false);
		goMenu3.SetActive (false);
		goMenu4.SetActive (false);
		
		switch (index) {
			case 1: // Menu 1
				goMenu1.SetActive (true);
				goMenuCamera.SetActive(true);
				break;
			case 2: // Menu 2
				goMenu2.SetActive (true);
				goMenuCamera.SetActive(true);
				break;
			case 3: // Menu 3
				goMenu3.SetActive (true);
				goMenuCamera.SetActive(false);
				break;
			case 4: // Menu 4
				goMenu4.SetActive (true);
				goMenuCamera.SetActive(true);
				break;
		}
		
		
		
	}
}
