/*
 * Controls a rock's look: ShowEyes toggles its eyes object, and Transparent either lowers the
 * material alpha to 0.8 or restores the rock texture at full opacity.
 */
using UnityEngine;

[System.Serializable]
public class Rock : MonoBehaviour
{
	public GlobalScripts GlobalScripts;

	public bool bBeenTouched;

	public float fRockTimer;

	public Texture txRockTransparent;

	public Texture txRock;

	public GameObject goEyes;

	public void ShowEyes(bool OnOff)
	{
		if (OnOff == true)
		{
			goEyes.active = true;
		}
		else if (OnOff == false)
		{
			goEyes.active = false;
		}
	}

	public void Transparent(bool OnOff)
	{
		if (OnOff == true)
		{
			// The fade is skipped while GlobalScripts.PlayerMovement.bInRock is true, so the rock
			// keeps its current alpha.
			if (GlobalScripts.PlayerMovement.bInRock == false)
			{
				float fOpacity = .8f;

				Color cAlpha = renderer.material.color;
				cAlpha.a = fOpacity;
				renderer.material.color = cAlpha;
			}
		}
		else if (OnOff == false)
		{
			// Only this branch sets a texture; the fading branch changes alpha alone.
			renderer.material.mainTexture = txRock;

			int iOpaqueOpacity = 1;

			Color cAlpha = renderer.material.color;
			cAlpha.a = iOpaqueOpacity;
			renderer.material.color = cAlpha;
		}
	}
}
