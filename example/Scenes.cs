// The build's scenes, made in code as their scene files would hold them: objects named and
// tagged as the scripts find them, the game's scripts with their inspector values, and the
// prefabs they instantiate. Art, sounds and clips are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// A scene's build index is its position in this list: splash 0, 0_StartScene 1, and so on to
	/// 4_InfoScene 5. Each builder runs when its scene loads.
	/// </summary>
	public static readonly (string, Action)[] Build =
	{
		("splash", Splash), ("0_StartScene", StartScene), ("1_SelectionScene", SelectionScene),
		("2_GameScene", GameScene), ("3_EndScene", EndScene), ("4_InfoScene", InfoScene),
	};

	/// <summary>
	/// parts records every component added through Add since the last Begin. Link walks this list.
	/// </summary>
	static readonly List<Component> parts = new List<Component>();
	/// <summary>
	/// prefabs records the roots made through Prefab. Link uses it to keep prefab components from
	/// supplying or receiving scene scripts.
	/// </summary>
	static readonly HashSet<GameObject> prefabs = new HashSet<GameObject>();

	/// <summary>Starts the player afresh and loads scene 1, where GameSettings is born, then the given scene.</summary>
	public static void Start(int level = 0)
	{
		Host.Reset();
		// A fixed seed makes every run draw the same random sequence.
		UnityEngine.Random.InitState(1);
		Host.SetScenes(Build);
		Resources.Add("Dot", DotPrefab());
		// Level 0 loads only the splash. Any other level loads 0_StartScene first, so GameSettings
		// exists. Above 1, the target follows; Start(3) loads index 1 and then 2_GameScene.
		Host.LoadScene(level == 0 ? 0 : 1);
		if (level > 1) Host.LoadScene(level);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Find&lt;T&gt; throws a NullReferenceException when no object has the name, because
	/// GetComponent is called on null.
	/// </summary>
	public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	// ---------------------------------------------------------------- helpers

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = null, GameObject parent = null)
	{
		// The position is set after parenting, as a world position.
		GameObject go = parent == null ? new GameObject(name) : Host.Child(parent, name);
		if (tag != null) go.tag = tag;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Only components added through Add are recorded. Components from Blank or DotPrefab, which
	/// call AddComponent directly, are invisible to Link.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component
	{
		T c = go.AddComponent<T>();
		parts.Add(c);
		return c;
	}

	static T Script<T>(string name, float x = 0, float y = 0) where T : Component { return Add<T>(Obj(name, x, y)); }

	static GameObject Prefab(string name, string tag = null)
	{
		GameObject go = Host.Prefab(name);
		if (tag != null) go.tag = tag;
		prefabs.Add(go);
		return go;
	}

	static void Camera()
	{
		GameObject camera = Obj("Main Camera", 0, 0, -10, "MainCamera");
		Add<Camera>(camera);
		Add<Vignetting>(camera);
	}

	static MyButtonType Button(ButtonType type, float x, float y)
	{
		// The object name is the enum name plus "Button", such as "PlayButton", "RightButton" or
		// "SkipTipButton". Program finds buttons by these names.
		GameObject go = Obj(type + "Button", x, y, -1, "Button");
		Add<Collider>(go);
		Add<Renderer>(go);
		MyButtonType button = Add<MyButtonType>(go);
		button.BT = type;
		button.reButton = go.renderer;
		return button;
	}

	static Button Menu()
	{
		GameObject go = Obj("MenuTouchController", 1000, 1000);
		Add<MenuTouchController>(go);
		return Add<Button>(go);
	}

	static void Common(bool music = false)
	{
		Camera();
		Add<GlobalScripts>(Obj("GlobalScripts"));
		// Only StartScene passes true, so only that scene's Sound gets bLevel0 set.
		Script<Sound>("Sound").bLevel0 = music;
	}

	static void Begin()
	{
		parts.Clear();
		prefabs.Clear();
	}

	/// <summary>
	/// Fills what the inspector would: a null field of a game type gets the scene's one instance of it,
	/// a missing art, sound, text or placeholder object gets a blank part of its own.
	/// </summary>
	static void Link()
	{
		foreach (Component c in parts.ToList())
		{
			// A component counts as part of a prefab when its root object was registered by
			// Prefab.
			bool prefab = prefabs.Contains(c.transform.root.gameObject);
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.IsDefined(typeof(HideInInspector)) || f.IsDefined(typeof(NonSerializedAttribute))) continue;
				object value = f.GetValue(c);
				// Unity objects use the overloaded comparison, so destroyed objects also count as
				// null. Value-type fields box to non-null and are never touched.
				if (value is UnityEngine.Object ? (UnityEngine.Object)value != null : value != null) continue;
				Type t = f.FieldType;
				if (typeof(MonoBehaviour).IsAssignableFrom(t))
				{
					// A MonoBehaviour field is filled only when exactly one non-prefab part has
					// that type and the owner is not in a prefab. With zero or several matches the
					// field stays null. For example, GlobalScripts.Hawk gets the one Hawk in
					// GameScene.
					Component[] found = parts.Where(p => t.IsInstanceOfType(p) && !prefabs.Contains(p.transform.root.gameObject)).ToArray();
					if (!prefab && found.Length == 1) f.SetValue(c, found[0]);
				}
				else if (t == typeof(Texture)) f.SetValue(c, new Texture(f.Name));
				else if (t == typeof(Texture[])) f.SetValue(c, Enumerable.Range(0, 15).Select(i => new Texture(f.Name + i)).ToArray());
				else if (t == typeof(GameObject)) f.SetValue(c, Blank(c.gameObject, f.Name, false));
				else if (t == typeof(Transform)) f.SetValue(c, Blank(c.gameObject, f.Name, true).transform);
				else if (typeof(Component).IsAssignableFrom(t) && !typeof(Collider).IsAssignableFrom(t))
				{
					GameObject go = Blank(c.gameObject, f.Name, true);
					// The blank child already has a Renderer and an Animation, plus a TextMesh
					// when the name starts with "tm". A matching one is reused; any other type is
					// added. Collider fields are left null.
					f.SetValue(c, go.GetComponent(t) ?? go.AddComponent(t));
				}
				else if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Namespace == null) f.SetValue(c, Activator.CreateInstance(t));
			}
		}
	}

	static GameObject Blank(GameObject parent, string name, bool active)
	{
		// The blank is a child at its owner's position. GameObject fields get it inactive;
		// Transform and component fields get it active.
		GameObject go = Host.Child(parent, name);
		go.transform.position = parent.transform.position;
		go.AddComponent<Renderer>();
		go.AddComponent<Animation>();
		if (name.StartsWith("tm")) go.AddComponent<TextMesh>();
		go.SetActive(active);
		return go;
	}

	// ---------------------------------------------------------------- scenes

	static void Splash()
	{
		Begin();
		Camera();
		Add<GlobalScripts>(Obj("GlobalScripts"));
		// The splash has no Sound object. Its SplashScreen switches after 3 units of switchTime.
		Script<SplashScreen>("SplashScreen").switchTime = 3;
		Link();
	}

	static void StartScene()
	{
		Begin();
		Common(true);
		// GameSettings is created here, which is why Start loads this scene before any later one.
		GameSettings settings = Script<GameSettings>("GameSettings");
		settings.bAudio = true;
		Button menu = Menu();
		Button(ButtonType.Play, 0, 0);
		Button(ButtonType.Info, 3, -3);
		// The menu keeps the Sound button's renderer.
		menu.reSound = Button(ButtonType.Sound, -3, -3).reButton;
		Button(ButtonType.ExitGame, 6, -3);
		Button(ButtonType.Test, -6, -3);
		Script<LogoAnimate>("Logo", 0, 3).fRotateAmount = 2;
		Script<MenuController>("MenuController");
		RotateObject sun = Script<RotateObject>("Sun", 6, 4);
		sun.Ax = Axis.Z;
		sun.bRotate = true;
		sun.fZSpeed = 1;
		ColorLerp title = Script<ColorLerp>("Title", 0, 2);
		Add<Renderer>(title.gameObject);
		title.cColors = new[] { Color.white, Color.red };
		title.fSpeed = 1;
		MaterialTexture background = Script<MaterialTexture>("Background");
		Add<Renderer>(background.gameObject);
		background.bChangeColor = true;
		background.cColorChange = new Color(0.5f, 0.8f, 1, 1);
		Script<MyGameCenterScript>("GameCenter");
		Script<MyStoreKitListener>("StoreKitListener");
		Link();
	}

	static void SelectionScene()
	{
		Begin();
		Common();
		Button menu = Menu();
		Button(ButtonType.Left, -5, -3);
		Button(ButtonType.Right, 5, -3);
		Button(ButtonType.Back, -6, 4);
		Button(ButtonType.Cancel, 2, 2);
		Button(ButtonType.BuyConfirmation, -2, 2);
		SelectionManager selection = Script<SelectionManager>("SelectionManager");
		// Names and descriptions line up by index with the five selection pieces built below.
		selection.sName = new[] { "Snacksss", "Dark Viper", "Dragulp", "Neo", "Sparky" };
		selection.sDescription = new[] { "The classic.", "Strikes from the dark.", "Swallows whole.", "Sees the code.", "Bites with a spark." };
		selection.goPlayButton = Button(ButtonType.Selection, 0, -3).gameObject;
		MyButtonType buy = Button(ButtonType.Buy, 0, -4);
		selection.goBuyNowButton = buy.gameObject;
		menu.MyBuyButton = buy;
		GameObject buyScreen = Obj("BuyScreen");
		Add<Animation>(buyScreen);
		Add<BuyScreen>(buyScreen).MyButtonType = buy;
		// The assignment inside the call gives the buy button its waiting circle while Waiting is
		// added to that same object.
		Add<Waiting>(buy.goWaitingCircle = Obj("WaitingCircle", 0, -4)).fRotateAmount = 5;
		Transform[] slots = new Transform[5];
		// x = (i - 2) * 3 gives -6, -3, 0, 3, 6, and z = |i - 2| gives 2, 1, 0, 1, 2. The centre
		// slot has the smallest z.
		for (int i = 0; i < 5; i++) slots[i] = Obj("Slot" + i, (i - 2) * 3, 0, Math.Abs(i - 2)).transform;
		selection.SnakeSelectionTurn = new SnakeSelectionTurn[5];
		SelectionPosition[] places = { SelectionPosition.LeftBack, SelectionPosition.Left, SelectionPosition.Center, SelectionPosition.Right, SelectionPosition.RightBack };
		for (int i = 0; i < 5; i++)
		{
			GameObject piece = Obj("Snake" + i, slots[i].position.x, 0, slots[i].position.z);
			Add<Renderer>(piece);
			SnakeSelectionTurn turn = selection.SnakeSelectionTurn[i] = Add<SnakeSelectionTurn>(piece);
			turn.SP = places[i];
			// Every piece shares the same slots array, and its index tells which slot it starts
			// in.
			turn.trTarget = slots;
			turn.index = i;
			SnakeSelectionTexture texture = Add<SnakeSelectionTexture>(piece);
			texture.SP = places[i];
			texture.iTextureAmount = 14;
			texture.fInterval = 0.075f;
		}
		GameObject preview = Obj("SnakePreview", 0, 2);
		Add<Renderer>(preview);
		Add<SnakePreview>(preview);
		GameObject light = Obj("PurchasedLight");
		selection.rePurchasedLight = Add<Renderer>(light);
		Add<PurchasedLight>(light).fRotateAmount = 1;
		Script<MyPlayerPrefs>("MyPlayerPrefs");
		Link();
	}

	static void EndScene()
	{
		Begin();
		Common();
		Menu();
		Button(ButtonType.Retry, 0, -3);
		Button(ButtonType.Share, 3, -3);
		Button(ButtonType.Back, -3, -3);
		Script<EndScreen>("EndScreen");
		// These label names match the ones Program reads after the game.
		foreach (string label in new[] { "1_RabbitCount", "2_GreyBirdCount", "3_YellowBirdCount", "4_RedBirdCount", "5_BlueBirdCount", "HighMultiplier" })
			Script<TextMesh>(label);
		Add<ScoreCountUp>(Script<TextMesh>("Score").gameObject);
		GameObject retry = Obj("RetryArrow", 6, 4, -1);
		Add<Collider>(retry);
		Add<Retry>(retry);
		Link();
	}

	static void InfoScene()
	{
		Begin();
		Common();
		Menu();
		Button(ButtonType.Back, -6, 4);
		Script<CreditsTouch>("CreditsTouch");
		Script<MyGUIButton>("GUIButton");
		GameObject recorder = Obj("GestureRecorder");
		Add<gesture>(recorder);
		Add<gestureRecognizer>(recorder);
		Add<gestureTemplates>(recorder);
		Link();
	}

	static GameObject DotPrefab()
	{
		GameObject dot = Host.Prefab("Dot");
		// The dot is rotated -90 degrees about x and gets a "Pivot" child for Dot.trPivot. It is
		// never registered in parts or prefabs, so Link leaves it untouched.
		dot.transform.rotation = Quaternion.Euler(-90, 0, 0);
		dot.AddComponent<Renderer>();
		dot.AddComponent<Dot>().trPivot = Host.Child(dot, "Pivot").transform;
		return dot;
	}
}
