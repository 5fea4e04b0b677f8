// What the engine does for the game beside running its scripts: the player's input through the
// stand-in's Input, and the contacts physics would report. The scene's scripts do the rest.
using System.Linq;
using UnityEngine;

public static class Play
{
	/// <summary>The screen point of a world position, as the main camera sees it.</summary>
	public static Vector3 Screen(Vector3 world) { return UnityEngine.Camera.main.WorldToScreenPoint(world); }

	/// <summary>A mouse click (press, then release a frame later) on the object's position.</summary>
	public static void Click(GameObject target) { DragScreen(Screen(target.transform.position)); }

	/// <summary>A tap: one frame touching, then released.</summary>
	public static void Tap(Vector3 screen)
	{
		Input.SetTouches(new Touch(screen, new Vector2(0, 0), TouchPhase.Began));
		Host.Frame();
		Input.SetTouches();
		Host.Frame();
	}

	/// <summary>A left-button mouse drag through the given world points, one frame a point, then release.</summary>
	public static void Drag(params Vector3[] world) { DragScreen(world.Select(Screen).ToArray()); }

	/// <summary>A left-button mouse drag through the given screen points, one frame a point, then release; one point is a click.</summary>
	public static void DragScreen(params Vector3[] screen)
	{
		foreach (Vector3 p in screen)
		{
			Input.SetMouse(p, true);
			Host.Frame();
		}
		Input.SetMouse(screen[screen.Length - 1], false);
		Host.Frame();
	}

	/// <summary>Two colliders meet: each side is told, the first one first.</summary>
	public static void Contact(Component first, Component second)
	{
		Host.Send(first, "OnTriggerEnter", second.GetComponent<Collider>());
		Host.Send(second, "OnTriggerEnter", first.GetComponent<Collider>());
	}

	/// <summary>The snake comes down on the ground.</summary>
	public static void Land(PlayerMovement snake) { Host.Send(snake, "OnTriggerEnter", GameObject.Find("Ground").GetComponent<Collider>()); }

	/// <summary>The snake leaves the ground.</summary>
	public static void TakeOff(PlayerMovement snake) { Host.Send(snake, "OnTriggerExit", GameObject.Find("Ground").GetComponent<Collider>()); }

	/// <summary>A swipe from the snake toward a point and the snake's flight there, where it meets the prey.</summary>
	public static void Strike(PlayerMovement snake, Enemy prey)
	{
		Vector3 from = snake.transform.position, to = prey.transform.position;
		Drag(from, from + (to - from) * 0.5f, to);
		TakeOff(snake);
		snake.transform.position = prey.transform.position;
		Contact(prey, snake);
	}
}
