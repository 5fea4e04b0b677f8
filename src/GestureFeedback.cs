/*
 * Shows feedback for a gesture. Show turns on the rock or rattle button renderer for 1.5 seconds
 * and plays the button animation. FixedUpdate fades this object's material alpha up to 0.8 and
 * then back down.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GestureFeedback : MonoBehaviour
{
	public Animation anButton;

	public Renderer reRockButton;

	public Renderer reRattleButton;

	public bool bFlash;

	public Color cFlashOn;

	public Color cFlashOff;

	public float timer;

	public virtual System.Collections.IEnumerator Show(string type)
	{
		switch (type)
		{
		case "Rock":
		{
			print("Rock");
			reRockButton.enabled = true;
			break;
		}
		case "Rattle":
		{
			print("Rattle");
			reRattleButton.enabled = true;
			break;
		}
		}
		anButton.Play();
		bFlash = true;
		yield return new WaitForSeconds(1.5f);
		reRockButton.enabled = false;
		reRattleButton.enabled = false;
	}

	public virtual void FixedUpdate()
	{
		if (bFlash)
		{
			// The fade in takes half a second and the fade out two seconds. Lerp clamps timer to
			// the 0 to 1 range, so alpha stays between 0 and 0.8.
			timer += UnityEngine.Time.deltaTime * 2;
			float fLerp = Mathf.Lerp(0, 0.8f, timer);
			Color objectColor = renderer.material.color;
			objectColor.a = fLerp;
			renderer.material.color = objectColor;
			if (timer >= 1)
			{
				bFlash = false;
			}
		}
		if (!bFlash)
		{
			timer -= UnityEngine.Time.deltaTime / 2;
			float fLerp = Mathf.Lerp(0, 0.8f, timer);
			Color objectColor = renderer.material.color;
			objectColor.a = fLerp;
			renderer.material.color = objectColor;
			if (timer <= 0)
			{
				timer = 0;
			}
		}
	}
}
