/*
 * Serializable record of gesture measurements, set in the Inspector and compared field by field.
 */
using UnityEngine;

[System.Serializable]
public class Gesture
{
	public float FarthestDistance;
	public bool bAllCurves;
	public int Sharps;
	public bool bStartAndEndTouch;
}
