/*
 * Counts a displayed score up from zero to the UIController's end score, adding 923 each physics
 * step and writing every value to this object's TextMesh.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreCountUp : MonoBehaviour
{
	public UIController UIController;
	
	public int iScore;
	
	public int iCountUp;
	
	public bool bDone;
	
	public string sLeaderboardId;
	
	public virtual void Start()
	{
		this.UIController = GameObject.Find("UIController").GetComponent("UIController") as UIController;
		iScore = this.UIController.iEndScore;
	}
	
	public virtual void FixedUpdate()
	{
		if (!bDone)
		{
			if (iCountUp < iScore)
			{
				// The last step overshoots and is clamped: an end score of 2000 shows 923, then
				// 1846, then 2769 clamped to 2000, and counting stops.
				iCountUp += 923;
			}
			if (iCountUp > iScore)
			{
				iCountUp = iScore;
				bDone = true;
			}
			(GetComponent(typeof(TextMesh)) as TextMesh).text = string.Empty + iCountUp;
		}
	}
	
}
