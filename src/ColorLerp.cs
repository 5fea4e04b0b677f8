/*
 * Eases the renderer's color toward each entry of cColors in turn, looping back to the first.
 */
using UnityEngine;

public class ColorLerp : MonoBehaviour 
{
	public Color[] cColors;
	float timer;
	int index;
	public float fSpeed;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Update () 
	{
		timer += UnityEngine.Time.deltaTime*fSpeed;
		// Lerp clamps timer at 1, so the color lands on the target; with fSpeed 0.5 that takes two
		// seconds.
		renderer.material.color = Color.Lerp(renderer.material.color,cColors[index], timer);
		if(timer >=1)
		{
			if(index < cColors.Length)
				index++;
			if(index >= cColors.Length)
				index = 0;
			timer = 0;
		}
	}
}
