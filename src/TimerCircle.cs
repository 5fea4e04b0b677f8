using UnityEngine;

public class TimerCircle : MonoBehaviour 
{
	public float offset;				//How much to move the circle
	public float fHealthCircleCap;		//Total amount of available offset
	public float fTotalHealth;			// How many hits the player can take
	public float fPercentage;			// Player Health Percentage
	public float fDamage;				// How much damage the bite has dealt
	public bool bVisible;				// If the object is active or not
	public float fTime;					// Time. Not a Timer. REaly
	public float fTotalTime;			// The start point for the counting down
	
	void Update () 
	{
		// Set fTime and fTotalTime together to start a countdown; fTotalTime must not be zero.
		if (fTime > 0)
		{
      		fTime -= UnityEngine.Time.deltaTime;		// Counting Down Like a Timer
			// fPercentage falls from 1 to 0 as fTime runs out, e.g. 3 of 6 seconds left gives 0.5.
			fPercentage = fTime/fTotalTime;		// Percentage of damage dealt
			offset = fHealthCircleCap * fPercentage;	// Moving the Circle forward
			// The texture offset only changes below 0.5, so with a cap above 0.5 the ring stays
			// still until it drops under it.
			if(offset < 0.5f)	// gets rid of the weird spinning
				renderer.material.mainTextureOffset = new Vector2(offset,0);	// Moves the circle with a texture.
		}
	}
}
