using UnityEngine;

public class DestroyWhenPaused : MonoBehaviour 
{
	public GlobalScripts GlobalScripts;
	
	// Use this for initialization
	void Start () 
	{
		GlobalScripts = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This object only lives while the game is paused and is removed on the first unpaused
		// frame.
		if(!GlobalScripts.UIController.GAMEPAUSED)
			Destroy(this.gameObject);
	}
}
