/*
 * Turns a mouse drag made during hyper mode into a gesture for CompareGestures. Update projects
 * the cursor onto the z=0 plane. It drops a Dot each time the cursor has moved fSpawnDist from the
 * last dot, and ends the stroke on release or when iDotLimit dots exist. Finished then fills the
 * shared gesture with the farthest reach, whether start and end meet, and a sharp or curve label
 * per dot, and passes it to Compare. A new press first destroys the previous dots and clears the
 * gesture through RemoveOldGesture.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DrawDots : MonoBehaviour{	
	private GlobalScripts GS;
	public HyperState HS;
	public ActionType AT;
	
	public CompareGestures CompareGestures;
	public int iLine;
	public int iCurve;
	public int iSharp;
	public GameObject dot;
	public Transform trMousePosition;
	public Vector3 v3GestureStartPosition;
	public Vector3 v3GestureEndPosition;
	public Vector3 v3LastDotPosition;
	public float fStartEndDistCheck;
	/// <summary>
	/// Running maximum of the distance from the start point during a drag; Finished copies it into
	/// the gesture and resets it to 0.
	/// </summary>
	public float fFarthestDistCheck;
	/// <summary>
	/// Filled in order by NewDot; atDots holds the label for the dot at the same index, so both
	/// arrays need at least iDotLimit slots.
	/// </summary>
	public Dot[] goDots;
	public ActionType[] atDots;
	public int index;
	public float fSpawnDist;
	public Gesture gesture;
	public int iDotLimit;
	public bool bInput;
	public TextMesh tmPaintLeft;
	public Renderer rePaintLeft;
	
	public void Awake(){
		if(GS == null)
			GS = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
		
		dot = (GameObject)Resources.Load("Dot");
		bInput = true;
	}
	
	/// <summary>
	/// Input is read only while the player is in hyper mode. GS.mouseUp stops further dots, and a
	/// second Finished on release, once a gesture has ended, until something else clears it.
	/// </summary>
	public void Update(){
		if(GS.PlayerMovement.HS == HyperState.on){
			if(Input.GetMouseButton(0)){
				// Ends the stroke while the button is still held, once index has reached
				// iDotLimit.
				if(iDotLimit - index <= 0 && index > 0 && !GS.mouseUp){
					Debug.Log("0000 - DRAWDOTS 3 UP");
					GS.mouseUp = true;
					StartCoroutine(Finished());
				}
				else if(!GS.mouseUp){
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Takes the point 10 units along the camera ray, then flattens z so all dots
					// lie on one plane.
					trMousePosition.position = ray.GetPoint(10.0f);
					trMousePosition.position = new Vector3(trMousePosition.position.x,trMousePosition.position.y,0);
					
					if(Input.GetMouseButtonDown(0)){
						if(goDots[0] != null)RemoveOldGesture();
						v3GestureStartPosition = trMousePosition.position;
						v3LastDotPosition = trMousePosition.position;
					}
					
					rePaintLeft.enabled = false;
					tmPaintLeft.text = string.Empty;
					
					float fFarthestDist = Vector3.Distance(v3GestureStartPosition,trMousePosition.position);
					if(fFarthestDist > fFarthestDistCheck){
						fFarthestDistCheck = fFarthestDist;
					}
					
					float distance = Vector3.Distance(v3LastDotPosition,trMousePosition.position);
					if(distance >= fSpawnDist){
						if(index >= iDotLimit){
							Debug.Log("0000 - DRAWDOTS 2 UP");
							GS.mouseUp = true;
							StartCoroutine(Finished());
						}
						else
							NewDot();
					}
				}
			}
		
			if(Input.GetMouseButtonUp(0) && !GS.mouseUp){
				StartCoroutine(Finished());
			}
		}
	}
	
	public IEnumerator Finished(){
		bInput = false;
		rePaintLeft.enabled = false;
		v3GestureEndPosition = trMousePosition.position;
		gesture.FarthestDistance = fFarthestDistCheck;
		fFarthestDistCheck = 0;
		StartAndEndCheck();
		Angles();
		
		CompareGestures.Compare(gesture);
		
		yield return new WaitForSeconds(2);
		bInput = true;
	}
	
	public void NewDot(){
		GameObject DotSpawn = (GameObject)Instantiate(dot,trMousePosition.position, dot.transform.rotation);
		goDots[index] = (Dot)DotSpawn.GetComponent("Dot");
		DotSpawn.GetComponent<Dot>().scDrawDots = this;
		index++;
		v3LastDotPosition = trMousePosition.position;
	}
	
	public void Angles(){
		for(int i = 0; i < goDots.Length; i++){
			if(goDots[i] != null){
				float angle = 0;
				// Each dot is compared with the next one: fAngle 30 and 80 gives |-50| = 50, a
				// sharp when iSharp is 45. A next dot whose fAngle is 0 gives 0.
				bool bNext = i+1 < goDots.Length && goDots[i+1] != null;
				if(bNext){
					angle = goDots[i].fAngle - goDots[i+1].fAngle;
					
					if(goDots[i+1].fAngle == 0)
						angle = 0;
				}
				// The last dot has no successor, so it reuses the difference between the two dots
				// before it; with fewer than three dots its angle stays 0.
				if(!bNext && i >= 2){
					angle = goDots[i-2].fAngle - goDots[i-1].fAngle;
				}
				
				atDots[i] = GetActionType(Mathf.Abs(angle));
			}
		}
		
		if(gesture.Sharps == 0)
			gesture.bAllCurves = true;
	}
	
	/// <summary>
	/// Adds one to gesture.Sharps for each sharp found; only a NaN angle fails both tests and
	/// yields none.
	/// </summary>
	public ActionType GetActionType(float angle){
		if(angle >= iSharp){
			gesture.Sharps = gesture.Sharps + 1;
			return ActionType.sharp;
		}
		else if(angle < iSharp)
			return ActionType.curve;
		else
			return ActionType.none;
	}
	
	public void StartAndEndCheck(){
		float distance = Vector3.Distance(v3GestureStartPosition,v3GestureEndPosition);
		if(distance < fStartEndDistCheck)
			gesture.bStartAndEndTouch = true;
		else
			gesture.bStartAndEndTouch = false;
	}
	
	public void RemoveOldGesture(){
		index = 0;
		CompareGestures.ResetGestures();
		for(int i = 0; i < goDots.Length; i++){
			if(goDots[i] != null){
				goDots[i].Die();
				goDots[i] = null;
				atDots[i] = ActionType.none;
			}
		}
		
		gesture.bAllCurves = false;
		gesture.Sharps = 0;
		gesture.bStartAndEndTouch = false;
	}
}
