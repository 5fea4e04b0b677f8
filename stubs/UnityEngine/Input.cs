// Stand-in for the engine's Input: touches and the mouse, set by the host each frame (host API:
// SetTouches, SetMouse). Mouse Down/Up are the change since the last frame. Touch and mouse are
// separate inputs.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public Touch(Vector2 position, Vector2 deltaPosition, TouchPhase phase) { this.position = position; this.deltaPosition = deltaPosition; this.phase = phase; }
	}

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly bool[] buttons = new bool[3], previous = new bool[3];

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButton(int button) { return buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return buttons[button] && !previous[button]; }
		public static bool GetMouseButtonUp(int button) { return !buttons[button] && previous[button]; }

		/// <summary>Host API: the touches of the coming frames.</summary>
		public static void SetTouches(params Touch[] list) { touches.Clear(); touches.AddRange(list); }

		/// <summary>Host API: the mouse position in screen pixels and which buttons are held.</summary>
		public static void SetMouse(Vector3 position, bool left, bool right = false)
		{
			mousePosition = position;
			buttons[0] = left;
			buttons[1] = right;
		}

		internal static void EndFrame() { buttons.CopyTo(previous, 0); }

		internal static void Reset()
		{
			touches.Clear();
			mousePosition = new Vector3();
			for (int i = 0; i < 3; i++) buttons[i] = previous[i] = false;
		}
	}
}
