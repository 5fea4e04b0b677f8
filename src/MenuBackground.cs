/*
 * Sets the material's alpha on every fixed step: 1 while bShow is true and 0 otherwise, starting
 * at 0 in Start. While hidden, it also turns goMenuCamera back on every step.
 */
using UnityEngine;

public class MenuBackground : MonoBehaviour {

	public bool bShow;
	public GameObject goMenuCamera;

	public void Start() {
		renderer.enabled = true;
		renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0);
	}

	public void FixedUpdate() {
		if (bShow == true) {
			renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 1);
		}
		if (bShow == false) {
			renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0);
			goMenuCamera.SetActive(true);
		}
	}
}
