using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Recognises a recorded stroke against the saved templates: the stroke is resampled to
/// iPoints points, scaled to a unit box and moved to the origin, then compared with each template
/// by the mean distance of its points. A stroke near no template is offered for saving.
/// </summary>
[Serializable]
public class gestureRecognizer : MonoBehaviour
{
	public gestureTemplates gestureTemplates;

	public int iPoints = 32;
	public float fMatchDistance = 0.1f;

	public bool bMatch;
	public int recordDone;
	public string stringToEdit = "";
	public UnityScript.Lang.Array newTemplateArr = new UnityScript.Lang.Array();

	public virtual void startRecognizer(UnityScript.Lang.Array pointArr)
	{
		if (pointArr.length < 2)
			return;
		newTemplateArr = Normalise(Resample(pointArr));

		int iBest = -1;
		float fBest = float.MaxValue;
		for (int i = 0; i < gestureTemplates.Templates.length; i++)
		{
			float fDistance = MeanDistance(newTemplateArr, (UnityScript.Lang.Array)gestureTemplates.Templates[i]);
			if (fDistance < fBest)
			{
				fBest = fDistance;
				iBest = i;
			}
		}

		if (iBest >= 0 && fBest <= fMatchDistance)
		{
			bMatch = true;
			print("MATCH: " + gestureTemplates.TemplateNames[iBest]);
		}
		else
			recordDone = 1;
	}

	/// <summary>
	/// iPoints points spaced evenly along the stroke's length.
	/// </summary>
	public virtual UnityScript.Lang.Array Resample(UnityScript.Lang.Array pointArr)
	{
		float fLength = 0;
		for (int i = 1; i < pointArr.length; i++)
			fLength += Vector2.Distance((Vector2)pointArr[i - 1], (Vector2)pointArr[i]);
		float fStep = fLength / (iPoints - 1);

		UnityScript.Lang.Array resampled = new UnityScript.Lang.Array();
		resampled.Add(pointArr[0]);
		Vector2 v2Last = (Vector2)pointArr[0];
		float fWalked = 0;
		for (int i = 1; i < pointArr.length && fStep > 0; i++)
		{
			Vector2 v2Next = (Vector2)pointArr[i];
			float fSegment = Vector2.Distance(v2Last, v2Next);
			while (fWalked + fSegment >= fStep && resampled.length < iPoints)
			{
				float t = (fStep - fWalked) / fSegment;
				v2Last = new Vector2(v2Last.x + (v2Next.x - v2Last.x) * t, v2Last.y + (v2Next.y - v2Last.y) * t);
				resampled.Add(v2Last);
				fSegment = Vector2.Distance(v2Last, v2Next);
				fWalked = 0;
			}
			fWalked += fSegment;
			v2Last = v2Next;
		}
		while (resampled.length < iPoints)
			resampled.Add(pointArr[pointArr.length - 1]);
		return resampled;
	}

	/// <summary>
	/// Scales the points by the larger side of their box to a unit box, then moves their centre to
	/// the origin.
	/// </summary>
	public virtual UnityScript.Lang.Array Normalise(UnityScript.Lang.Array points)
	{
		float fMinX = float.MaxValue, fMinY = float.MaxValue, fMaxX = float.MinValue, fMaxY = float.MinValue;
		float fSumX = 0, fSumY = 0;
		foreach (Vector2 v2 in points)
		{
			fMinX = Math.Min(fMinX, v2.x);
			fMaxX = Math.Max(fMaxX, v2.x);
			fMinY = Math.Min(fMinY, v2.y);
			fMaxY = Math.Max(fMaxY, v2.y);
			fSumX += v2.x;
			fSumY += v2.y;
		}
		float fSize = Math.Max(Math.Max(fMaxX - fMinX, fMaxY - fMinY), 0.0001f);
		float fCentreX = fSumX / points.length, fCentreY = fSumY / points.length;

		UnityScript.Lang.Array normalised = new UnityScript.Lang.Array();
		foreach (Vector2 v2 in points)
			normalised.Add(new Vector2((v2.x - fCentreX) / fSize, (v2.y - fCentreY) / fSize));
		return normalised;
	}

	public virtual float MeanDistance(UnityScript.Lang.Array a, UnityScript.Lang.Array b)
	{
		if (b.length != a.length)
			return float.MaxValue;
		float fSum = 0;
		for (int i = 0; i < a.length; i++)
			fSum += Vector2.Distance((Vector2)a[i], (Vector2)b[i]);
		return fSum / a.length;
	}
}
