using System.Linq;
using UnityEngine;

/// <summary>The game scene as a player meets it: tips skipped, the snake on the ground.</summary>
static class Game
{
	public static UIController UI { get { return Scenes.Find<UIController>("UIController"); } }
	public static PlayerMovement Snake { get { return Scenes.Find<PlayerMovement>("Player"); } }
	public static GlobalScripts GS { get { return Scenes.Find<GlobalScripts>("GlobalScripts"); } }
	public static Sound Sound { get { return Scenes.Find<Sound>("Sound"); } }

	public static void Begin()
	{
		Scenes.Start(3);
		Host.Frame();
		Play.Click(Scenes.Find("SkipTipButton"));
		Play.Land(Snake);
		Host.Frame();
	}

	/// <summary>One enemy of the type, made from the spawners' prefab near the snake.</summary>
	public static Enemy Spawn(EnemyType type, float dx = 2, float dy = 1)
	{
		Transform prefab = type == EnemyType.Rabbit ? Scenes.Find<EnemySpawner>("GroundSpawner").trEnemy
			: Scenes.Find<EnemySpawner>("BirdSpawner").trBird[(int)type - 1];
		Transform clone = (Transform)Object.Instantiate(prefab, Snake.transform.position + new Vector3(dx, dy, 0), prefab.rotation);
		return clone.GetComponent<Enemy>();
	}

	/// <summary>A swipe at a new enemy of the type, which the snake meets.</summary>
	public static Enemy Eat(EnemyType type)
	{
		Enemy prey = Spawn(type);
		Play.Strike(Snake, prey);
		Host.Frame();
		return prey;
	}

	/// <summary>A one-frame mouse move of (dx, dy) pixels from the snake, then release.</summary>
	public static void Swipe(float dx, float dy)
	{
		Vector3 from = Play.Screen(Snake.transform.position);
		Play.DragScreen(from, from + new Vector3(dx, dy, 0));
	}

	public static int Count(string name) { return Host.Live().Count(g => g.name == name); }
}
