using UnityEngine;

public class CompareGestures : MonoBehaviour {
	
	private GlobalScripts GS;
	
	public HyperState HS;
	public NoiseType NT;
	public TextMesh tmDebugGestureText;
	
	public Gesture Circle;
	public bool bCircle1;	// FarthestDistance
	public bool bCircle2;	// bAllCurves
	public bool bCircle3;	// Sharps
	public bool bCircle4;	// bStartAndEndTouch
	
	public Gesture ZigZag;
	public bool bZigZag1;	// FarthestDistance
	public bool bZigZag2;	// bAllCurves
	public bool bZigZag3;	// Sharps
	public bool bZigZag4;	// bStartAndEndTouch
	
	public bool bGesture;	// is a Gesture happening

	// Use this for initialization
	void Awake () 
	{
		GS = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
	}

	/// <summary>
	/// Compares Player Gesture to different Gestures
	/// </summary>
	public void Compare(Gesture gesture)
	{
		// Gestures are only matched while hyper mode is on, where DrawDots records them; otherwise
		// the flags keep their last values.
		if(GS.PlayerMovement.HS == HyperState.on)
		{
			// ------------------ Circle ------------------------
			// FarthestDistance
			if(gesture.FarthestDistance >= Circle.FarthestDistance)
				bCircle1 = true;
			// All Curves
			if(gesture.bAllCurves==Circle.bAllCurves)
				bCircle2 = true;
			// Sharps
			if(gesture.Sharps==Circle.Sharps)
				bCircle3 = true;
			// Start and End Touch
			if(gesture.bStartAndEndTouch==Circle.bStartAndEndTouch)
				bCircle4 = true;
			
			// ------------------ Circle Action -------------------
			if(bCircle1 && bCircle2 && bCircle3 && bCircle4)
				CircleAction();
			
			// ------------------ Reset Circle ------------------
			if(bCircle1==false || bCircle2==false ||bCircle3==false ||bCircle4==false)
			{
				bCircle1 = false;
				bCircle2 = false;
				bCircle3 = false;
				bCircle4 = false;
			}
			
			// ------------------ ZigZag ------------------------
			// FarthestDistance
			if(gesture.FarthestDistance >= ZigZag.FarthestDistance)
				bZigZag1 = true;
			// All Curves
			if(gesture.bAllCurves==ZigZag.bAllCurves)
				bZigZag2 = true;
			// Sharps
			if(gesture.Sharps==ZigZag.Sharps)
				bZigZag3 = true;
			// Start and End Touch
			if(gesture.bStartAndEndTouch==ZigZag.bStartAndEndTouch)
				bZigZag4 = true;
			
			// ------------------ ZigZag Action -------------------
			if(bZigZag1 && bZigZag2 && bZigZag3 && bZigZag4)
				ZigZagAction();
			
			// ------------------ Reset ZigZag ------------------
			if(bZigZag1==false || bZigZag2==false || bZigZag3==false || bZigZag4==false)
			{
				bZigZag1 = false;
				bZigZag2 = false;
				bZigZag3 = false;
				bZigZag4 = false;
			}
		}//End Hyper Check
		
		
		
		
	}//End Compare Function
	
	/// <summary>
	/// Resets the Gesture bools
	/// </summary>
	public void ResetGestures()
	{
		bCircle1 = false;
		bCircle2 = false;
		bCircle3 = false;
		bCircle4 = false;
		bZigZag1 = false;
		bZigZag2 = false;
		bZigZag3 = false;
		bZigZag4 = false;
		bGesture = false;
	}
	
	public void CircleAction()
	{
		bGesture = true;
		StartCoroutine(GS.GestureFeedback.Show("Rock"));	// Tell Gesture Feedback Script to Show "Rock">Hide	
		GS.PlayerMovement.HideInRock(true);	// Start the HideInRock coroutine!
		GS.Sound.MakeNoise(NoiseType.Gesture);
	}
	
	public void ZigZagAction()
	{
		bGesture = true;
		StartCoroutine(GS.GestureFeedback.Show("Rattle"));	// Tell Gesture Feedback Script to Show "Rattle">Hide	
		StartCoroutine(GS.PlayerMovement.Rattle(true));
		GS.Sound.MakeNoise(NoiseType.Gesture);
	}
	
}
