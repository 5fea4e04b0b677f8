/*
 * Moves one carousel object toward one of five target transforms. Turn steps index around 0 to 4
 * and starts a one-second move. FixedUpdate eases position and scale toward trTarget[index] until
 * the timer reaches 1.
 */
using UnityEngine;

[System.Serializable]
public class SnakeSelectionTurn : MonoBehaviour
{
	public GlobalScripts GlobalScripts;
	public SelectionPosition SP;
	
	public Transform[] trTarget;
	public bool bMove;
	public bool bRight, bLeft;
	public float fTimer;
	public int index;
	public Vector3 v3InitialPosition, v3InitialScale;
	
	public virtual void Start ()
	{
		
	}
	
	/// <summary>
	/// True steps index up, with 4 wrapping to 0. False steps it down, with 0 wrapping to 4.
	/// </summary>
	public virtual void Turn (bool bDir)
	{
		bMove = true;
		fTimer = 0;
		
		switch(bDir){
		case true:
			bRight = true;
			index++;
			if(index > 4) index = 0;
			break;
		case false:
			bLeft = true;
			index--;
			if(index < 0) index = 4;
			break;
		}
	}
	
	public virtual void FixedUpdate ()
	{
		if(bMove){
			fTimer += UnityEngine.Time.deltaTime;
			
			if(fTimer >= 1){
				fTimer = 0;
				bMove = false;
				bRight = false;
				bLeft = false;
			}
			
			if(bRight){
				// Each step lerps from the current position with t equal to elapsed time, so the
				// covered share of the remaining gap grows. At fTimer 0.5, half the gap closes in
				// one step.
				transform.position = Vector3.Lerp(transform.position, trTarget[index].position, fTimer);
				transform.localScale = Vector3.Lerp(transform.localScale, trTarget[index].localScale, fTimer);
			}
			
			if(bLeft){
				transform.position = Vector3.Lerp(transform.position, trTarget[index].position, fTimer);
				transform.localScale = Vector3.Lerp(transform.localScale, trTarget[index].localScale, fTimer);				
			}
		}
	}
}
