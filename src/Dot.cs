using UnityEngine;

public class Dot : MonoBehaviour {
	
	private GlobalScripts GS;
	public HyperState HS;
	public DrawDots scDrawDots;

	public Transform trPivot;
	public Transform trMousePosition;

	public bool bLook = false;

	public float fAngle;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () 
	{
		// GS is private, so it is always null here and is looked up by object name
		// "GlobalScripts".
		if(GS==null)
			GS = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
		
		trMousePosition = GameObject.Find("MousePosition_Gesture").transform;
		bLook = true;
		trPivot.LookAt(trMousePosition);
	}

	/// <summary>
	/// Set this instance.
	/// </summary>
	public void Set()
	{
		bLook = false;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update ()
	{
		if(bLook) // The Dot looks down for spawning
		{
			trPivot.LookAt(trMousePosition);

			float distance = Vector3.Distance(transform.position,trMousePosition.position);
			// Once the dot is past fSpawnDist, it keeps the angle between its forward and the
			// pointer, then stops looking.
			if(distance>scDrawDots.fSpawnDist)	// Once this dot gets far away, it picks an angle.
			{
				Vector3 v1 = trMousePosition.position-transform.position;
				Vector3 v2 = transform.forward;
            	fAngle = Vector3.Angle(v1, v2);
				Set();		// turns the Look state off
			}
			// On release the angle is zeroed so an unfinished stroke gives no direction.
			if(Input.GetMouseButtonUp(0) || GS.mouseUp==true)	// Tried to solve the mouse up problem..
			{
				Debug.Log("0000 - DOT UP "+GS.mouseUp);
				fAngle = 0;
				Set();		// turns the Look state off
			}
		}
	}

	/// <summary>
	/// Will be called from the GameScene when the level unloads
	/// </summary>
	public void Die()
	{
		Destroy(this.gameObject);
	}

}
