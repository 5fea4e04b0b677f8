/*
 * Turns a single touch or a held mouse button into a swipe. Each frame the object follows the
 * pointer on the z = 0 plane. A press enables its collider and records the start, and movement
 * frames keep the largest absolute x and y step in v2HighestDelta. On release, InputOff starts
 * PlayerMovement.Rattle(false), leaves the rock if needed, fires Swipe and resets the state.
 * Nothing is read while GAMEPAUSED is set or bCanInput is false.
 */
using UnityEngine;

[System.Serializable]
public class TouchController : MonoBehaviour 
{

	public GlobalScripts GS;
	public Vector3 v2Delta;
    public Vector2 v2HighestDelta;
	public Vector3 v3StartSwipe;
	public float fStartSwipe = 0;
	
	public bool bTouch = false;
	public bool bMoved = false;
	public bool bSwiped = false;
	public float XDist;
	public float YDist;
	public int amount;
	
	public float fRattleTimer = 0;
	public bool bRattle = false;
	public bool bCanInput = false;
	
	public bool bTouchControls = false;
	public bool bStylusControls = false;
	public Vector3 v3InitialMousePosition;
	public Vector3 v3LastMousePosition;
	
	public float fLowestJump;
	
	void Awake()
	{
		
		if(GS == null)
			GS = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
	}
	void Update()
	{
		if(GS.UIController.GAMEPAUSED==false && bCanInput)
		{
			if(Input.touchCount == 1)
			{
				// This stays set until InputOff, which keeps the mouse branch below from handling
				// the same press a second time.
				bTouchControls = true;
				
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				transform.position = ray.GetPoint(10);
				Vector3 tempZ = transform.position;
				tempZ.z = 0;
				
				transform.position = tempZ;
				
				//FIRST FRAME RESPONSE
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					collider.enabled = true;
					bTouch = true;
					
					v3StartSwipe = transform.position;
		            fStartSwipe =  transform.position.x;
					GS.LookAtMouse.SetPos(transform.position);
				}
				
				//IF MOVING
				if(Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					bMoved = true;
					// This is the raw per-frame touch delta in pixels, unlike the halved mouse
					// delta.
					v2Delta = Input.GetTouch(0).deltaPosition;
					
					DeltaCheck();
				}
			}
			
			if(!bTouchControls && Input.GetMouseButton(0))
			{
				bStylusControls = true;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				transform.position = ray.GetPoint(10);
				Vector3 tempZ = transform.position;
				tempZ.z = 0;
				
				transform.position = tempZ;
				
				//FIRST FRAME RESPONSE
				if(Input.GetMouseButtonDown(0))
				{
					v3InitialMousePosition = Input.mousePosition;
					collider.enabled = true;
					bTouch = true;
					
					v3StartSwipe = transform.position;
		            fStartSwipe =  transform.position.x;
					GS.LookAtMouse.SetPos(transform.position);
				}
				
				//IF MOVING
				if(Input.mousePosition != v3InitialMousePosition)
				{
					bMoved = true;
					v2Delta = MouseDelta();
					DeltaCheck();
				}
			}
			if(Input.touchCount == 0 && !Input.GetMouseButton(0))
			{
				InputOff();
			}
				
		}
	}

	/// <summary>
	/// Returns half the movement since the last call. For example, going from (100,200) to
	/// (160,180) gives (-30,10,0); DeltaCheck later drops the sign.
	/// </summary>
	public virtual Vector3 MouseDelta()
	{
		Vector3 tempDelta = v3InitialMousePosition - Input.mousePosition;
		
		v3InitialMousePosition = Input.mousePosition;

		tempDelta.x = tempDelta.x / 2;
		tempDelta.y = tempDelta.y / 2;
		tempDelta.z = tempDelta.z / 2;
		
		return tempDelta;
	}
	/// <summary>
	/// Keeps the largest absolute x and y step of the current press; InputOff resets both to 0.
	/// </summary>
	public virtual void DeltaCheck()
	{
		if(v2Delta.x < 0)
		{
			v2Delta.x = v2Delta.x * -1;
		}
		if(v2Delta.x > v2HighestDelta.x)
		{
			v2HighestDelta.x = v2Delta.x;
		}
		if(v2Delta.y < 0)
		{
			v2Delta.y = v2Delta.y * -1;
		}
		if(v2Delta.y > v2HighestDelta.y)
		{
			v2HighestDelta.y = v2Delta.y;
		}
	}
	
	public virtual void InputOff()
	{
		bTouchControls = false;
		bStylusControls = false;
		
		Vector3 tempXY = transform.position;
		// Moves the object away to (1000,1000) while its collider is disabled below.
		tempXY.x = 1000;
		tempXY.y = 1000;
		transform.position = tempXY;
		
		if(bTouch == true)
		{
			StartCoroutine(GS.PlayerMovement.Rattle(false));
			bRattle = false;
		}
		
		// A press without movement only triggers the rattle call above; a swipe needs both flags.
		if(bTouch == true && bMoved == true)
		{
			if(GS.PlayerMovement.bInRock == true)
			{
				GS.PlayerMovement.bKinematicSwitch = false;
				GS.RockButton.bHideInRock = false;
				GS.Rock.ShowEyes(false);
				GS.PlayerMovement.bMoveToRock = false;
				GS.PlayerMovement.bInRock = false;
			}
			
			Swipe();
		}
		
		fRattleTimer = 0;
		v2HighestDelta.x = 0;
		v2HighestDelta.y = 0;
		bSwiped = false;
		
		bMoved = false;
		bTouch = false;
		collider.enabled = false;
	}
	
	public virtual void Swipe()
	{
		if(GS.CompareGestures.bGesture == false)
		{
			GS.LookAtMouse.GetAngle();
			// Worked case: 20 becomes 50 through the 2.5x boost and 80 becomes 120 through the
			// 1.5x boost, while x is first capped at 400. AirAttack receives the larger axis; if x
			// equals y, it is not called.
			if(v2HighestDelta.x > 400)
			{
				v2HighestDelta.x = 400;
			}
			
			if(v2HighestDelta.x > 0.1f && v2HighestDelta.x < 30)
			{
				v2HighestDelta.x = v2HighestDelta.x * 2.5f;
			}
			if(v2HighestDelta.y > 0.1f && v2HighestDelta.y < 30)
			{
				v2HighestDelta.y = v2HighestDelta.y * 2.5f;
			}
			
			if(v2HighestDelta.x > 75 && v2HighestDelta.x < 100)
			{
				v2HighestDelta.x = v2HighestDelta.x * 1.5f;
			}
			if(v2HighestDelta.y > 75 && v2HighestDelta.y < 100)
			{
				v2HighestDelta.y = v2HighestDelta.y * 1.5f;
			}
			
			
			if(GS.PlayerMovement.bTouchingGround == true)
			{
				if(v2HighestDelta.y > v2HighestDelta.x)
				{
					GS.PlayerMovement.AirAttack(v2HighestDelta.y);
				}
				
				if(v2HighestDelta.x > v2HighestDelta.y)
				{
					GS.PlayerMovement.AirAttack(v2HighestDelta.x);
				}
			}
	
			if(GS.PlayerMovement.bTouchingGround == false)
			{
				if(v2HighestDelta.y > v2HighestDelta.x)
				{
					GS.PlayerMovement.AirAttack(v2HighestDelta.y);
				}
				
				if(v2HighestDelta.x > v2HighestDelta.y)
				{
					GS.PlayerMovement.AirAttack(v2HighestDelta.x);
				}
			}
		}
	}
}
