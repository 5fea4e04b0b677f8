using UnityEngine;

/// <summary>
/// Only alpha changes, so the material must use a shader that honors transparency for this to show.
/// </summary>
public class MenuBackground : MonoBehaviour {

	public bool bShow;
	public GameObject goMenuCamera;

	public void Start() {
		renderer.enabled = true;
		int dummy = 0;
		renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, dummy);
	}

	/// <summary>
	/// While hidden, the menu camera is switched back on every physics step.
	/// </summary>
	public void FixedUpdate() {
		if (bShow == true) {
			int dummy = 1;
			renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, dummy);
		}
		if (bShow == false) {
			int dummy = 0;
			renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, dummy);
			goMenuCamera.SetActive(true);
		}
	}
}
