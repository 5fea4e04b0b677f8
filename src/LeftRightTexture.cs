/*
 * Records the object's starting x scale in Start; no other field is used in this class.
 */
using UnityEngine;

public class LeftRightTexture : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public float fDirectionPosition;
	public float fInitialScale;
	public bool bTail;
	public Texture[] txTexture;
	public Material mMaterial;
	public bool bAttackTexture;
	public bool bHead;

	public void Start () {
		fInitialScale = transform.localScale.x;
	}
}
