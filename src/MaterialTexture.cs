/*
 * In Start, it puts txTexture on the renderer's material and, if bChangeColor is set, tints it
 * with cColorChange.
 */
using UnityEngine;

public class MaterialTexture : MonoBehaviour {

	public Texture txTexture;
	public bool bChangeColor;
	public Color cColorChange;

	public void Start () {
		renderer.material.mainTexture = txTexture;
		if (bChangeColor == true) renderer.material.color = cColorChange;
	}
}
