/*
 * Lets the creature draw a path while the player's hyper state is on and then follow it. A press
 * snaps the creature to the player and has PathCreator start laying points. A release switches to
 * line and starts a self-rescheduling steering loop. Each PathPoint trigger the creature touches
 * destroys that point and advances PointNumber until it reaches the number laid, which stops
 * movement and turns the hyper state off.
 */
using UnityEngine;

[System.Serializable]
public class CreatureMovement : MonoBehaviour 
{
	GlobalScripts GS;
	
	public HyperState HS;
	
	public Transform trPlayer;
	public PathCreator PathCreator;
	public float timer = 0;
	
	public int PointNumber;
		
	public bool move;
	public float fSpeed;
	
	public ParticleSystem psDrawParticles;
	
	void Awake()
	{
		if(GS == null)
			GS = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
	}
	
	void Start ()
	{
		move = false;
	}
	
	void MouseDown () 
	{
		psDrawParticles.active = true;
		psDrawParticles.Play();
		
		transform.position = trPlayer.position;
		PointNumber = 0;
		PathCreator.NewArray();
		
		PathCreator.StartPath = true;
	}
	
	void MouseUp()
	{
		// HyperMode is called before StopPath because MoveAlongPath only steers while the hyper
		// state is line.
		GS.PlayerMovement.HyperMode(HyperState.line);
		StopPath();
	}
	
	public virtual void StopPath()
	{
		PathCreator.StartPath = false;
		move = true;
		MoveAlongPath ();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "PathPoint")
		{
			PathCreator.ClearPoints();
			PointNumber ++;
			
			if(PointNumber >= PathCreator.PointNumber)
			{
				StopPathMovement();
			}
		}
	}
	
	void Update () 
	{
		if(GS.PlayerMovement.HS == HyperState.on)
		{
			if(Input.GetMouseButtonDown(0) && !GS.mouseUp)
			{
				MouseDown();
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				MouseUp();
				Debug.Log ("0000 - CREATURE UP ");
			}
			
			else if (GS.mouseUp)
			{
				forceMouseUp();
			}
		}
	}
	
	public virtual void forceMouseUp()
	{
		//If the player has pressed on screen, and is doing a swipe and the mouse button is suddenly let go of, this function will trigger. 
		Debug.Log ("0000 - CREATURE UP 2");
		MouseUp();
	}
	
	public virtual void MoveAlongPath()
	{
		if(GS.PlayerMovement.HS == HyperState.line)
		{
			if(move == true)
			{
				rigidbody.velocity = transform.TransformDirection(Vector3.forward * fSpeed);
				transform.LookAt(PathCreator.PointList[PointNumber]);
				// Velocity is set from the facing before LookAt turns the creature, so each step
				// moves along the previous heading. The method then re-invokes itself until move
				// is cleared or the state leaves line.
				Invoke("MoveAlongPath", 0.0025f);
			}
		}
	}
	
	public virtual void StopPathMovement()
	{
		// Pins PointNumber to the last laid index, so 12 laid points give 11.
		PointNumber = PathCreator.PointNumber - 1;
		move = false;
		rigidbody.velocity = new Vector3(0,0,0);
		
		GS.PlayerMovement.HyperMode(HyperState.off);
		GS.mouseUp = false;
	}
}
