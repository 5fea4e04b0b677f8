// The game scene (2_GameScene) and its prefabs, as the scene file would hold them.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Twenty-one animation names, "Fly0" through "Fly20". Each enemy prefab made by Enemy gets
	/// this same array reference as its EnemyMovement.sAnimations.
	/// </summary>
	public static readonly string[] EnemyAnimations = Enumerable.Range(0, 21).Select(i => "Fly" + i).ToArray();

	/// <summary>
	/// Begin empties the part and prefab lists, so the Link call at the end sees only this scene's
	/// components. Common then adds the main camera, GlobalScripts and Sound, with music off.
	/// </summary>
	static void GameScene()
	{
		Begin();
		Common();
		// This camera's Camera component starts disabled. It is handed to PlayerMovement later as
		// cMatrixCamera.
		GameObject matrixCamera = Obj("MatrixCamera", 0, 0, -10);
		Add<Camera>(matrixCamera).enabled = false;
		// The lookup depends on Common having already created "Main Camera". Run before Common,
		// Find would return null and the Add calls below would fail.
		GameObject mainCamera = GameObject.Find("Main Camera");
		Add<ColorCorrectionCurves>(mainCamera).enabled = false;
		Add<Fisheye>(mainCamera).enabled = false;
		Add<Bloom>(mainCamera);
		Script<MatrixModeFX>("MatrixModeFX");

		UIController ui = Script<UIController>("UIController");
		ui.iMultiplier = 1;
		ui.iLevel = 1;
		ui.iLevelGoal = new[] { 0, 4, 6, 8, 10, 12, 14 };
		ui.trMultiplierFlash = Prefab("MultiplierFlash").transform;
		Add<Animation>(ui.trMultiplierFlash.gameObject);
		Add<MultiplierFlash>(ui.trMultiplierFlash.gameObject);
		GameObject fall = Prefab("MultiplierFall");
		Add<TextMesh>(fall);
		Add<Rigidbody>(fall);
		Add<MultiplierFall>(fall).fDieTime = 3;
		ui.trMultiplierFall = fall.transform;
		ui.trMultiplierDown = Prefab("MultiplierDown").transform;
		// Each name serves both as the object's name and as the name of a public UIController
		// field that reflection fills with the object. A name with no matching public field makes
		// GetField return null, and SetValue then throws. Only goGoodJobText starts active.
		foreach (string screen in new[] { "goGoodJobText", "goDeathScreenHawk", "goDeathScreenHunter" })
		{
			// Each screen is a child of the UIController object at z -2, so it moves with that
			// object.
			GameObject go = Obj(screen, 0, 0, -2, null, ui.gameObject);
			Add<Animation>(go);
			Add<DeathScreen>(go);
			go.SetActive(screen == "goGoodJobText");
			typeof(UIController).GetField(screen).SetValue(ui, go);
		}

		Script<Achievements>("Achievements");
		Script<FullnessBar>("FullnessBar", -6, 4).fFullAmount = 20;
		Script<MultiplierBar>("MultiplierBar", 0, 4).fMultiplierTime = 3;
		Script<SnakeSkins>("SnakeSkins");
		EnemyGlobals enemies = Script<EnemyGlobals>("EnemyGlobals");
		enemies.iRabbitPoints = 10; enemies.fRabbitSpeed = 1;
		enemies.iGreyBirdPoints = 10; enemies.fGreyBirdSpeed = 1;
		enemies.iYellowBirdPoints = 20; enemies.fYellowBirdSpeed = 1.2f;
		enemies.iRedBirdPoints = 30; enemies.fRedBirdSpeed = 1.4f;
		enemies.iBlueBirdPoints = 50; enemies.fBlueBirdSpeed = 1.6f;
		enemies.iHyperBirdPoints = 0; enemies.fHyperBirdSpeed = 1;
		// iEnemyLimit and iRabbitLimit are the only limits set here. The points and speeds above
		// are set per bird type, and the hyper bird scores 0.
		enemies.iEnemyLimit = 10;
		enemies.iRabbitLimit = 3;

		// The ground is named and tagged "Ground". Play.Land and Play.TakeOff look it up by that
		// name to send trigger enter and exit to the snake. Its x scale is 20.
		GameObject ground = Obj("Ground", 0, -3, 0, "Ground");
		ground.transform.localScale = new Vector3(20, 1, 1);
		Add<Collider>(ground).isTrigger = true;
		Add<Collider>(Obj("Wall", 8, 0, 0, "Wall")).isTrigger = true;
		// The rock is tagged "HideRock", sits at (5, -2.5) on the snake's height, and later
		// becomes PlayerMovement.trRock.
		GameObject rock = Obj("Rock", 5, -2.5f, 0, "HideRock");
		Add<Renderer>(rock);
		Add<Collider>(rock).isTrigger = true;
		Add<Rock>(rock);

		// Program finds the player by the name "Player". Play.Strike moves its transform straight
		// onto the prey before the contact is sent.
		GameObject player = Obj("Player", 0, -2.5f, 0, "Player");
		Add<Rigidbody>(player);
		Add<SphereCollider>(player);
		PlayerMovement movement = Add<PlayerMovement>(player);
		movement.fHyperTimeSpeed = 0.25f;
		movement.fRockSpeed = 0.2f;
		movement.cMatrixCamera = matrixCamera.GetComponent<Camera>();
		movement.trRock = rock.transform;
		GameObject smoke = Prefab("Smoke");
		Add<Renderer>(smoke);
		// The smoke prefab animates four textures at 0.05 s intervals and has
		// bDestroyAfterAnimation set.
		TextureAnimate puff = Add<TextureAnimate>(smoke);
		puff.iTextureAmount = 4;
		puff.fInterval = 0.05f;
		puff.bDestroyAfterAnimation = true;
		movement.trPlayerSmoke = smoke.transform;
		PlayerAnimation look = Add<PlayerAnimation>(player);
		// The idle and spin textures come from SnakeTexture, which sets opposite idle and spin
		// flags on each.
		look.goIdleTexture = SnakeTexture(player, "Idle", true);
		look.goSpinTexture = SnakeTexture(player, "Spin", false);
		look.goAttackTexture = Add<Renderer>(Obj("AttackTexture", 0, 0, 0, null, player));
		Add<AttackTexture>(look.goAttackTexture.gameObject);
		GameObject fallTexture = Obj("FallTexture", 0, 0, 0, null, player);
		look.reFallTexture = Add<Renderer>(fallTexture);
		Add<FallTexture>(fallTexture).fRotateAmount = 10;
		// This adds four particle children, such as "DarkViperParticles", all inactive. Reflection
		// stores each in the PlayerAnimation field named "go" + skin + "Particles", so these
		// strings must match those field names.
		foreach (string snake in new[] { "DarkViper", "Dragulp", "Neo", "Sparky" })
		{
			GameObject particles = Obj(snake + "Particles", 0, 0, 0, null, player);
			Add<Renderer>(particles);
			Add<ParticleColor>(particles);
			particles.SetActive(false);
			typeof(PlayerAnimation).GetField("go" + snake + "Particles").SetValue(look, particles);
		}
		GameObject tail = Obj("Tail", -0.5f, 0, 0, null, player);
		Add<LeftRightTexture>(tail);

		// The touch controller sits at (1000, 1000), away from the play area, with its collider
		// disabled. LookAtMouse aims at its transform below.
		GameObject touch = Obj("TouchController", 1000, 1000);
		Add<Collider>(touch).enabled = false;
		Add<TouchController>(touch).bCanInput = true;
		GameObject aim = Obj("LookAtMouseParent");
		LookAtMouse lookAtMouse = Add<LookAtMouse>(Obj("LookAtMouse", 0, 0, 0, null, aim));
		lookAtMouse.trTarget = touch.transform;
		lookAtMouse.trAngle = Obj("JumpAngle").transform;
		movement.trLookAtMouse = lookAtMouse.transform;
		// The jump arrow is a child of the player. CopyRotation gets the LookAtMouse object as its
		// angle source.
		Add<CopyRotation>(Obj("JumpArrow", 0, 0, 0, null, player)).goJumpAngle = lookAtMouse.gameObject;

		// Dots are drawn before the line creature reads the same release, as the project's script order has it.
		GameObject mouse = Obj("MousePosition_Gesture");
		DrawDots dots = Script<DrawDots>("DrawDots");
		dots.trMousePosition = mouse.transform;
		dots.iDotLimit = 20;
		// Both arrays hold 20 entries, matching iDotLimit.
		dots.goDots = new Dot[20];
		dots.atDots = new ActionType[20];
		dots.fSpawnDist = 0.5f;
		dots.iSharp = 60;
		dots.fStartEndDistCheck = 1;
		CompareGestures compare = Script<CompareGestures>("CompareGestures");
		// The two templates differ on every field. Circle: farthest distance 2, all curves, no
		// sharps, start and end touching. ZigZag: farthest distance 3, not all curves, 4 sharps,
		// ends apart.
		compare.Circle = new Gesture { FarthestDistance = 2, bAllCurves = true, Sharps = 0, bStartAndEndTouch = true };
		compare.ZigZag = new Gesture { FarthestDistance = 3, bAllCurves = false, Sharps = 4, bStartAndEndTouch = false };
		GameObject feedback = Obj("GestureFeedback", 0, 2);
		Add<Renderer>(feedback);
		// signs is kept for the last line of this method, which runs after Link has filled its
		// fields.
		GestureFeedback signs = Add<GestureFeedback>(feedback);
		Add<HyperModeUI>(Obj("HyperModeUI"));

		// The line creature is a kinematic body with a trigger sphere at the snake's height. It
		// follows trPlayer at speed 5 and is also given to PlayerMovement.
		GameObject creature = Obj("LineCreature", 0, -2.5f);
		Add<Rigidbody>(creature).isKinematic = true;
		Add<SphereCollider>(creature).isTrigger = true;
		CreatureMovement creatureMovement = Add<CreatureMovement>(creature);
		creatureMovement.trPlayer = player.transform;
		creatureMovement.fSpeed = 5;
		movement.trLineCreature = creature.transform;
		PathCreator path = Script<PathCreator>("PathCreator");
		Add<AttachToMouse>(path.gameObject);
		path.Creature = creature.transform;
		path.fSpawnDist = 0.5f;
		// The path has 50 point slots. Points come from the "PathPoint" prefab, tagged
		// "PathPoint", whose collider is a trigger.
		path.PointList = new Transform[50];
		GameObject point = Prefab("PathPoint", "PathPoint");
		Add<Collider>(point).isTrigger = true;
		path.PointPreFab = point.transform;

		Hunter hunter = Script<Hunter>("Hunter", -10, -0.73f);
		Add<Renderer>(hunter.gameObject);
		hunter.fWaitTime = 5;
		hunter.InitialColor = Color.white;
		hunter.trHunterRunAway = Prefab("HunterRunAway").transform;
		Add<HunterRunAway>(hunter.trHunterRunAway.gameObject);
		GameObject hunterTexture = Obj("HunterTexture", -3, 1.5f);
		Add<Renderer>(hunterTexture);
		Add<Animation>(hunterTexture);
		Add<HunterTexture>(hunterTexture).v3HidePos = new Vector3(-10, 0, 0);
		// From Hawk.FixedUpdate: while the game is unpaused and bCanAttack is true, the hawk
		// alerts 8 s after Wait and attacks 3 s after that, 11 s in all. bCanAttack is not set
		// here, so it keeps its default false.
		Hawk hawk = Script<Hawk>("Hawk", 0, 6);
		hawk.fWaitTime = 8;
		hawk.fAlertTime = 3;
		Add<Animation>(Script<RattleTrigger>("RattleTrigger").gameObject);
		Add<Animation>(Script<RockButton>("RockButtonScript").gameObject);
		GameObject evade = Obj("EvadePredator", 0, 1);
		Add<Renderer>(evade);
		Add<Animation>(evade);
		Add<EvadePredator>(evade);

		Button menu = Menu();
		Button(ButtonType.Pause, 7, 4);
		// Of the buttons, only the rattle button gets an extra RattleButton component.
		Add<RattleButton>(Button(ButtonType.Rattle, -7, -4).gameObject);
		Button(ButtonType.Rock, 7, -4);
		Tips tips = Script<Tips>("Tips");
		tips.goTipBG = Obj("goTipBG", 0, 0, 0, null, tips.gameObject);
		// The Tip and SkipTip buttons are reparented under goTipBG, so they follow that object.
		// DontShowTip stays a root object.
		Button(ButtonType.Tip, 3, 0).transform.parent = tips.goTipBG.transform;
		Button(ButtonType.SkipTip, 5, 0).transform.parent = tips.goTipBG.transform;
		Button(ButtonType.DontShowTip, 5, -1.5f);
		GameObject dontShow = Obj("DontShowTips", 5, -1.5f, -0.5f);
		Add<Renderer>(dontShow);
		Add<DontShowTipsToggle>(dontShow).bTouched = true;
		TipButton tipButton = Script<TipButton>("TipButton");
		tipButton.bShowNext = true;
		tipButton.iNextNum = 1;
		// This makes six tips, "Tip0" to "Tip5", under the Tips object and three context tips
		// under TipController. Each is a child at z -3 with an Animation, made by Tip.
		tips.goTip = Enumerable.Range(0, 6).Select(i => Tip("Tip" + i, tips.gameObject)).ToArray();
		TipController tipController = Script<TipController>("TipController");
		tipController.bPlayerWantsTips = true;
		tipController.goTip = Enumerable.Range(0, 3).Select(i => Tip("ContextTip" + i, tipController.gameObject)).ToArray();
		GameObject background = Obj("MenuBackground", 0, 0, 1);
		Add<Renderer>(background);
		Add<MenuBackground>(background);
		Add<DestroyWhenPaused>(Obj("PausedNotice"));
		Script<PrefabsInProgress>("PrefabInProgress").bDestroyOnLoad = true;

		// The ground spawner at (-8, -2.5) spawns only the rabbit prefab. The bird spawner at (8,
		// 2) may spawn and gets five bird prefabs, in enum order.
		EnemySpawner groundSpawner = Spawner("GroundSpawner", -8, -2.5f, true);
		groundSpawner.trEnemy = Enemy(EnemyType.Rabbit);
		EnemySpawner birdSpawner = Spawner("BirdSpawner", 8, 2, false);
		birdSpawner.bCanSpawn = true;
		birdSpawner.bLeft = true;
		birdSpawner.trBird = new[] { EnemyType.GreyBird, EnemyType.YellowBird, EnemyType.RedBird, EnemyType.BlueBird, EnemyType.HyperBird }.Select(Enemy).ToArray();
		Formation formation = Script<Formation>("Formation", 0, 3);
		Add<Animation>(formation.gameObject);
		// Formation reuses the grey bird prefab already made for the bird spawner instead of
		// making a second one.
		formation.trGreyBird = birdSpawner.trBird[0];
		formation.iSpawnPos = 3;
		// Start points sit at x -6 and end points at x 6, each with y 2, 3 and 4. fLevelSpeed has
		// eight entries.
		formation.trSpawnPos = Enumerable.Range(0, 3).Select(i => Obj("FormationStart" + i, -6, 2 + i).transform).ToArray();
		formation.trLerpPos = Enumerable.Range(0, 3).Select(i => Obj("FormationEnd" + i, 6, 2 + i).transform).ToArray();
		formation.fLevelSpeed = new[] { 1f, 1, 1.2f, 1.4f, 1.6f, 1.8f, 2, 2.2f };
		formation.sAnimationName = "Formation";
		formation.bLerpFormation = true;
		// The formation is built complete but starts inactive.
		formation.gameObject.SetActive(false);

		StringOfEnemies row = Script<StringOfEnemies>("StringOfEnemies", -6, 3.5f);
		// Five "PreyIcon" prefabs, numbered 0 to 4, each get a Renderer.
		row.trTexture = Enumerable.Range(0, 5).Select(i => Prefab("PreyIcon" + i).transform).ToArray();
		foreach (Transform icon in row.trTexture) Add<Renderer>(icon.gameObject);
		GameObject arrow = Obj("OutOfBoundsArrow", 0, 4.5f);
		Add<OutOfBoundsArrow>(arrow);
		arrow.SetActive(false);
		Add<OutOfBoundsArrow1>(Obj("OutOfBoundsArrow1", 7.5f, 0)).bYPos = true;
		GameObject bounds = Obj("OutOfBounds", 0, 8);
		Add<Collider>(bounds).isTrigger = true;
		// The out-of-bounds trigger sits at y 8 and holds the arrow object, which starts inactive.
		Add<OutOfBounds>(bounds).goArrow = arrow;
		GameObject clock = Obj("Time", 6, 4);
		// Here Time is a component type, since Add only accepts Component types. Its text field
		// gets the TextMesh added to the same object.
		Add<Time>(clock).tmTimeText = Add<TextMesh>(clock);
		GameObject circle = Obj("TimerCircle");
		Add<Renderer>(circle);
		Add<TimerCircle>(circle).fHealthCircleCap = 0.8f;
		// Link must come after every Add so the parts list is complete. It fills null inspector
		// fields with the scene's single instance or with blank parts.
		Link();
		// These two renderers get their values from Link, which gives any null non-collider
		// component field a blank child holding that component. Disabling them before Link could
		// hit null.
		signs.reRockButton.enabled = signs.reRattleButton.enabled = false;
	}

	/// <summary>
	/// The child gets a SnakeTextureAnimate with 14 textures at 0.05 s and one of the two flags
	/// set. The method returns the Renderer added after it.
	/// </summary>
	static Renderer SnakeTexture(GameObject player, string name, bool idle)
	{
		GameObject go = Obj(name + "Texture", 0, 0, 0, null, player);
		SnakeTextureAnimate animate = Add<SnakeTextureAnimate>(go);
		animate.bIdle = idle;
		animate.bSpin = !idle;
		animate.iTextureAmount = 14;
		animate.fInterval = 0.05f;
		return Add<Renderer>(go);
	}

	static GameObject Tip(string name, GameObject parent)
	{
		GameObject tip = Obj(name, 0, 0, -3, null, parent);
		Add<Animation>(tip);
		return tip;
	}

	/// <summary>
	/// Both spawners share these timings: a spawn gap between 0.5 and 1, and eight per-level spawn
	/// times.
	/// </summary>
	static EnemySpawner Spawner(string name, float x, float y, bool ground)
	{
		EnemySpawner spawner = Script<EnemySpawner>(name, x, y);
		spawner.bGroundSpawner = ground;
		spawner.fSpawnTimeLow = 0.5f;
		spawner.fSPawnTimeHigh = 1;
		spawner.fLevelSpawnTime = new[] { 2f, 2, 1.8f, 1.6f, 1.4f, 1.2f, 1, 1 };
		return spawner;
	}

	/// <summary>
	/// Each call makes a separate prefab named after the enum value and tagged "Enemy", with
	/// "EnemyFlash" and "Dust" children. Because prefab roots are excluded, Link gives these
	/// enemies no scene script for their MonoBehaviour fields.
	/// </summary>
	static Transform Enemy(EnemyType type)
	{
		GameObject go = Prefab(type.ToString(), "Enemy");
		Add<Renderer>(go);
		Add<Animation>(go);
		Add<Collider>(go).isTrigger = true;
		Enemy enemy = Add<Enemy>(go);
		enemy.ET = type;
		enemy.cSickColor = new Color(0.4f, 0.8f, 0.2f, 1);
		GameObject flash = Host.Child(go, "EnemyFlash");
		Add<EnemyFlash>(flash);
		enemy.trEnemyFlash = flash.transform;
		GameObject dust = Host.Child(go, "Dust");
		Add<Renderer>(dust);
		enemy.trDieTexture = dust.transform;
		Add<EnemyMovement>(go).sAnimations = EnemyAnimations;
		return go.transform;
	}
}
