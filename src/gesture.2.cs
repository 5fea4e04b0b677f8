/*
 * Records mouse drags as lists of screen points for the gesture recognizer. A left press, when no
 * touch is active, clears the buffer and starts recording. Each frame while recording adds the
 * pointer position. A release away from the press point passes the points to gestureRecognizer.
 * While the right button is held, a coroutine keeps gestureDrawing under the pointer. A finished
 * recording opens a window that saves it into gestureTemplates under a name.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gesture : MonoBehaviour
{
	[NonSerialized]
	public static GameObject avatar;

	[NonSerialized]
	public static GameObject avatarCam;

	public GameObject gestureDrawing;

	public gestureTemplates gestureTemplates;

	public gestureRecognizer gestureRecognizer;

	[NonSerialized]
	public static GameObject GuiText;

	[NonSerialized]
	public static GUIText enterText;

	public Vector2 p;

	public UnityScript.Lang.Array pointArr;

	/// <summary>
	/// Static, so every instance shares it; 1 means recording.
	/// </summary>
	[NonSerialized]
	public static int mouseDown;

	public Vector2 v2MousePosition_down;

	public float fGreatestDistance;

	public bool bRecognizingGesture;

	public bool bTouchDown;

	public virtual void Start()
	{
		pointArr = new UnityScript.Lang.Array();
		avatar = GameObject.FindWithTag("Player");
		avatarCam = base.gameObject;
	}

	public virtual System.Collections.IEnumerator worldToScreenCoordinates()
	{
		// The drawing's screen depth is reused so that ScreenToWorldPoint keeps it on the same
		// depth plane.
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(gestureDrawing.transform.position);
		while (Input.GetMouseButton(1))
		{
			Vector3 curScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace);
			gestureDrawing.transform.position = curPosition;
			yield return null;
		}
	}

	public virtual void Update()
	{
		// While any touch is active, left-button presses and releases are ignored.
		if (Input.touchCount >= 1)
		{
			bTouchDown = true;
		}
		if (Input.touchCount == 0)
		{
			bTouchDown = false;
		}
		if (Input.GetMouseButtonDown(0) && !bTouchDown)
		{
			mouseDown = 1;
			fGreatestDistance = 0;
			v2MousePosition_down = Input.mousePosition;
			gestureRecognizer.bMatch = false;
			pointArr.Clear();
		}
		if (mouseDown == 1)
		{
			p = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			pointArr.Add(p);
			StartCoroutine_Auto(worldToScreenCoordinates());
		}
		// Any release ends recording; a release at the exact press position is not recognised.
		if (Input.GetMouseButtonUp(0) && !bTouchDown)
		{
			mouseDown = 0;
		}
		if (Input.GetMouseButtonUp(0) && !bTouchDown && Input.mousePosition != (Vector3)v2MousePosition_down)
		{
			// The value is reset at the press and compared only here, so it ends up as the
			// straight distance from press to release.
			float fDistance = Vector2.Distance(v2MousePosition_down, Input.mousePosition);
			if (fDistance > fGreatestDistance)
			{
				fGreatestDistance = fDistance;
			}
			print("start recognizing");
			bRecognizingGesture = true;
			gestureRecognizer.startRecognizer(pointArr);
			pointArr.Clear();
		}
	}

	public virtual void OnGUI()
	{
		if (gestureRecognizer.recordDone == 1)
		{
			GUI.Window(0, new Rect(350, 220, 300, 100), new GUI.WindowFunction(DoMyWindow), "Save the template?");
		}
	}

	public virtual void DoMyWindow(int windowID)
	{
		gestureRecognizer.stringToEdit = GUILayout.TextField(gestureRecognizer.stringToEdit);
		if (GUI.Button(new Rect(100, 50, 50, 20), "Save"))
		{
			// Points and name go into parallel lists and share an index.
			gestureTemplates.Templates.Push(gestureRecognizer.newTemplateArr);
			print(gestureRecognizer.newTemplateArr);
			gestureTemplates.TemplateNames.Push(gestureRecognizer.stringToEdit);
			gestureRecognizer.recordDone = 0;
			// A new array replaces the saved one instead of clearing it, because the template list
			// holds that same array.
			gestureRecognizer.newTemplateArr = new UnityScript.Lang.Array();
			print("TEMPLATE: " + gestureRecognizer.stringToEdit + "\n STATUS: SAVED");
		}
		if (GUI.Button(new Rect(160, 50, 50, 20), "Cancel"))
		{
			gestureRecognizer.recordDone = 0;
		}
	}
}
