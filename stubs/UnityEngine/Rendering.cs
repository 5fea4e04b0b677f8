// Stand-in for the engine's renderer, camera, animation, audio, particles and immediate-mode GUI.
// Nothing is drawn or heard: each keeps the state the scripts set, so a run can read it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		/// <summary>Host API: a blank placeholder texture.</summary>
		public Texture(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override void Cloned() { material = new Material { color = material.color, mainTexture = material.mainTexture, mainTextureOffset = material.mainTextureOffset }; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour { }

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Keeps the clip last played; the clips themselves are blank.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>Host API: the clip last played ("" for the default clip), null before any.</summary>
		public string lastPlayed;

		public bool isPlaying { get { return lastPlayed != null; } }
		public bool Play() { lastPlayed = ""; return true; }
		public bool Play(string animation) { lastPlayed = animation; return true; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		internal override void Cloned() { states = states.ToDictionary(p => p.Key, p => new AnimationState { speed = p.Value.speed }); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		/// <summary>Host API: whether the system is emitting.</summary>
		public bool playing;
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void Clear() { }
	}

	/// <summary>
	/// One simple fixed projection: the screen is Width x Height pixels, PixelsPerUnit pixels to a
	/// world unit around the camera's x and y, and rays run along +z from the camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public const float Width = 960, Height = 640, PixelsPerUnit = 64;

		public static Camera main
		{
			get
			{
				return Host.Live().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), Vector3.forward); }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3((position.x - p.x) * PixelsPerUnit + Width / 2, (position.y - p.y) * PixelsPerUnit + Height / 2, position.z - p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x - Width / 2) / PixelsPerUnit, p.y + (position.y - Height / 2) / PixelsPerUnit, p.z + position.z);
		}
	}

	/// <summary>GUI controls answer the host's mouse: a button is clicked when the left button is released over it.</summary>
	public static class GUI
	{
		public delegate void WindowFunction(int id);
		static float offsetX, offsetY;

		public static bool Button(Rect position, string text) { return Clicked(position); }
		public static bool Button(Rect position, Texture image) { return Clicked(position); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			offsetX = clientRect.x;
			offsetY = clientRect.y;
			try { func(id); }
			finally { offsetX = offsetY = 0; }
			return clientRect;
		}

		static bool Clicked(Rect r)
		{
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && r.Contains(m.x - offsetX, Camera.Height - m.y - offsetY);
		}
	}

	public static class GUILayout
	{
		/// <summary>Host API: text the player types, added to the next text field drawn.</summary>
		public static string typed = "";

		public static string TextField(string text)
		{
			string result = text + typed;
			typed = "";
			return result;
		}
	}
}
