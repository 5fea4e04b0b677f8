using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The saved gesture templates; Templates and TemplateNames stay aligned by index.
/// </summary>
[Serializable]
public class gestureTemplates : MonoBehaviour
{
	public UnityScript.Lang.Array Templates = new UnityScript.Lang.Array();

	public UnityScript.Lang.Array TemplateNames = new UnityScript.Lang.Array();
}
