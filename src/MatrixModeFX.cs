/*
 * Turns colour correction curves and fisheye on or off together; the Vignetting and Bloom
 * references are not switched here.
 */
using UnityEngine;

public class MatrixModeFX : MonoBehaviour {

	public Vignetting Vignetting;
	public ColorCorrectionCurves ColorCorrectionCurves;
	public Fisheye Fisheye;
	public Bloom Bloom;

	public void ModeOn() {
		ColorCorrectionCurves.enabled = true;
		Fisheye.enabled = true;
	}

	public void ModeOff() {
		ColorCorrectionCurves.enabled = false;
		Fisheye.enabled = false;
	}
}
