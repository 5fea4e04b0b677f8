/*
 * Drives the player's physics state from trigger contacts, input and per-step updates: landing,
 * eating enemies, attack swipes, hiding in a rock, and a slow-motion hyper mode. The trigger
 * handlers and the public attack and hide methods set shared flags such as bTouchingGround,
 * bAttack and bAirCombo. FixedUpdate reads those flags to time out attacks and air combos, start
 * falls and pull the player into the rock. Most methods toggle rigidbody.isKinematic and set a
 * texture through PlayerAnimation, so the order of these changes decides which animation stays on
 * screen. Right-click enters hyper mode "on", landing while on switches to "line", and "off"
 * restores normal physics and time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class PlayerMovement : MonoBehaviour
{
	public GlobalScripts GS;
	
	public HyperState HS;
	
	public float fHyperTimeSpeed;
	
	public float fHyperModeTimer;
	
	public Transform trLineCreature;
	
	/// <summary>
	/// Captured in Awake so HyperMode(off) can undo any rotation picked up while parented to
	/// trLineCreature.
	/// </summary>
	private Quaternion qInitialRotation;
	
	public Camera cMatrixCamera;
	
	public AnimState AS;
	
	public NoiseType NT;
	
	public GameObject goRattle;
	
	public Transform trLookAtMouse;
	
	public Transform trRock;
	
	public Transform trPlayerSmoke;
	
	public bool bBeenTouched;
	
	public bool bTouchingGround;
	
	public bool bGroundAttack;
	
	public float fGroundSpeed;
	
	public bool bAttack;
	
	public float fAttackTime;
	
	public float fAttackTimer;
	
	public bool bLockedOn;
	
	public bool bAirCombo;
	
	public bool bHitEnemy;
	
	public bool bMoveToRock;
	
	public bool bInRock;
	
	public float fRockSpeed;
	
	/// <summary>
	/// Distance to trRock, refreshed each physics step while outside the rock; 1 or less counts as
	/// arrived.
	/// </summary>
	public float dist;
	
	public Transform trMultiplierFlash;
	
	public Transform trRattleWave;
	
	public bool bFlash;
	
	public bool bSwitchTexture;
	
	public float fAirComboTimer;
	
	/// <summary>
	/// Last x position seen; FixedUpdate compares against it to set bRight, and leaves bRight
	/// unchanged while x does not move.
	/// </summary>
	public float fDirectionPosition;
	
	public bool bRight;
	
	public bool bSick;
	
	public bool bFalling;
	
	public bool bAteInAir;
	
	public bool bGotSick;
	
	public ParticleSystem psDrawParticles;
	
	/// <summary>
	/// Cleared while paused, so the first unpaused step releases the rigidbody once and gives it a
	/// downward velocity.
	/// </summary>
	public bool bKinematicSwitch;
	
	public virtual void Awake()
	{
		if (GS == null)
		{
			// Falls back to the scene object named GlobalScripts when none is set in the
			// inspector; if that object is absent, calling GetComponent on the null result throws.
			GS = GameObject.Find("GlobalScripts").GetComponent("GlobalScripts") as GlobalScripts;
		}
		qInitialRotation = transform.rotation;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// All contact handling is skipped while paused or in line mode, where the player rides
		// trLineCreature as a trigger.
		if (!GS.UIController.GAMEPAUSED && HS != HyperState.line)
		{
			// Hitting a wall mid-attack ends the attack and any air combo and hands the body back
			// to physics.
			if (other.tag == "Wall" && bAttack)
			{
				rigidbody.isKinematic = false;
				bAttack = false;
				bAteInAir = false;
				bAirCombo = false;
			}
			if (other.tag == "Ground" && !bSick)
			{
				GS.Sound.MakeNoise(NoiseType.HitGround);
				// Landing during hyper mode switches straight to line mode, and keeps its setup.
				if (HS == HyperState.on)
				{
					HyperMode(HyperState.line);
					return;
				}
				bTouchingGround = true;
				bFalling = false;
				bAteInAir = false;
				// Passing false clears the combo without marking a fall; AirComboOff also makes
				// the body non-kinematic and sets a downward velocity.
				AirComboOff(false);
				AttackOff();
				bLockedOn = true;
				if (!bAttack)
				{
					GetComponent<PlayerAnimation>().SwitchTexture(AnimState.idle);
				}
			}
			if (other.tag == "HideRock")
			{
				GS.Rock.Transparent(true);
			}
			if (other.tag == "Enemy" && !bInRock)
			{
				bHitEnemy = true;
				// Touching an enemy while grounded counts as an attack, so grounded contact with a
				// healthy or sick enemy always eats it.
				if (bTouchingGround)
				{
					bAttack = true;
				}
				if (bAttack)
				{
					GS.Sound.MakeNoise(NoiseType.SnakeEat);
					transform.position = other.transform.position;
					// A sick enemy starts Sickness. A healthy one freezes the body and starts an
					// air combo, and bAteInAir lets AirAttack fire again before landing.
					if (other.GetComponent<Enemy>().bSick)
					{
						StartCoroutine(Sickness());
						AttackOff();
					}
					if (!other.GetComponent<Enemy>().bSick)
					{
						GetComponent<PlayerAnimation>().SwitchTexture(AnimState.spin);
						rigidbody.isKinematic = true;
						bAirCombo = true;
						bAteInAir = true;
						fAirComboTimer = 0;
						AttackOff();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Repeats the landing steps for contact that persists; this catches ground the player is
	/// already inside once bSick clears, since the Enter handler ignores ground while sick.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (HS != HyperState.line)
		{
			if (!bTouchingGround && !bSick && other.tag == "Ground")
			{
				if (HS == HyperState.on)
				{
					HyperMode(HyperState.line);
					return;
				}
				bTouchingGround = true;
				bFalling = false;
				bAteInAir = false;
				AirComboOff(false);
				AttackOff();
				bLockedOn = true;
			}
			if (!bInRock && other.tag == "HideRock")
			{
				GS.Rock.Transparent(true);
			}
		}
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		if (HS != HyperState.line)
		{
			// Leaving ground only drops lock-on; FixedUpdate sets the falling state on a later
			// step.
			if (other.tag == "Ground")
			{
				bTouchingGround = false;
				bLockedOn = false;
			}
			if (other.tag == "HideRock")
			{
				GS.Rock.Transparent(false);
			}
		}
	}
	
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(1))
		{
			HyperMode(HyperState.on);
		}
	}
	
	/// <summary>
	/// Stores the new state before applying its setup; the trigger handlers return right after
	/// calling this, so none of their landing state is applied.
	/// </summary>
	public virtual void HyperMode(HyperState hs)
	{
		HS = hs;
		switch (hs)
		{
			case HyperState.off:
			{
				// Restores a solid collider of radius 0.5 and normal physics, unparents, resets
				// rotation and starts a fall at normal time scale.
				GS.MatrixModeFX.ModeOff();
				GS.CompareGestures.ResetGestures();
				psDrawParticles.Stop();
				psDrawParticles.Clear();
				psDrawParticles.active = false;
				collider.isTrigger = false;
				(GetComponent(typeof(SphereCollider)) as SphereCollider).radius = 0.5f;
				rigidbody.isKinematic = false;
				transform.parent = null;
				transform.rotation = qInitialRotation;
				bFalling = true;
				bAttack = false;
				GetComponent<PlayerAnimation>().SwitchTexture(AnimState.fall);
				UnityEngine.Time.timeScale = 1;
				break;
			}
			case HyperState.on:
			{
				GS.MatrixModeFX.ModeOn();
				cMatrixCamera.enabled = true;
				// Slows the whole game through Time.timeScale; while this state lasts, FixedUpdate
				// keeps the body non-kinematic.
				UnityEngine.Time.timeScale = fHyperTimeSpeed;
				break;
			}
			case HyperState.line:
			{
				cMatrixCamera.enabled = false;
				// Becomes a kinematic trigger of radius 1, snapped onto and parented to
				// trLineCreature so it moves with it, with ground contact cleared and time back to
				// normal.
				collider.isTrigger = true;
				(GetComponent(typeof(SphereCollider)) as SphereCollider).radius = 1;
				rigidbody.isKinematic = true;
				GetComponent<PlayerAnimation>().SwitchTexture(AnimState.spin);
				transform.position = trLineCreature.position;
				transform.parent = trLineCreature;
				bAttack = true;
				bTouchingGround = false;
				bLockedOn = false;
				UnityEngine.Time.timeScale = 1;
				break;
			}
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (!GS.UIController.GAMEPAUSED)
		{
			// Only a change in x updates bRight, so standing still keeps the last facing.
			if (transform.position.x > fDirectionPosition)
			{
				fDirectionPosition = transform.position.x;
				bRight = true;
			}
			if (transform.position.x < fDirectionPosition)
			{
				fDirectionPosition = transform.position.x;
				bRight = false;
			}
		}
		if (HS == HyperState.on)
		{
			rigidbody.isKinematic = false;
		}
		// Starts a fall only when no other state explains being off the ground; the bFalling check
		// limits the texture switch to one call.
		if (HS != HyperState.line && !bAttack && !bTouchingGround && !bAirCombo && !bSick && !bInRock && !bMoveToRock && !bFalling)
		{
			bFalling = true;
			GetComponent<PlayerAnimation>().SwitchTexture(AnimState.fall);
		}
		// While paused the body is frozen. On the first unpaused step it is released with velocity
		// Vector3.down, and because bKinematicSwitch then stays true, later kinematic states such
		// as the rock approach are not undone here.
		if (GS.UIController.GAMEPAUSED)
		{
			bKinematicSwitch = false;
			rigidbody.isKinematic = true;
		}
		if (!GS.UIController.GAMEPAUSED)
		{
			if (rigidbody.isKinematic && !bKinematicSwitch)
			{
				bKinematicSwitch = true;
				rigidbody.isKinematic = false;
				rigidbody.velocity = Vector3.down;
			}
			// The attack lasts fAttackTime seconds, set by AttackTime as swipe speed / 100; for
			// example, a swipe speed of 300 ends after 3 seconds of accumulated deltaTime.
			if (HS != HyperState.line && bAttack)
			{
				fAttackTimer += UnityEngine.Time.deltaTime;
				if (fAttackTimer >= fAttackTime)
				{
					AttackOff();
				}
			}
			if (!bInRock)
			{
				if (trRock != null)
				{
					dist = Vector3.Distance(transform.position, trRock.position);
				}
				if (GS.Rock != null && bMoveToRock)
				{
					// Moves a fixed fraction fRockSpeed of the remaining gap each step, so the
					// approach slows near the rock. The distance measured at the start of the step
					// must be 1 or less before the player snaps inside.
					transform.position = Vector3.Lerp(transform.position, trRock.position, fRockSpeed);
					GetComponent<PlayerAnimation>().SwitchTexture(AnimState.attack);
					if (dist <= 1)
					{
						bInRock = true;
						GS.Hawk.CheckTime();
						GS.Rock.Transparent(false);
						transform.position = trRock.position;
						GS.Rock.ShowEyes(true);
					}
				}
			}
			if (bAirCombo)
			{
				fAirComboTimer += UnityEngine.Time.deltaTime;
				// The combo ends after half a second unless a new attack is under way, and the
				// player then falls.
				if (fAirComboTimer >= 0.5f && !bAttack && !bGroundAttack)
				{
					AirComboOff(true);
				}
			}
		}
	}
	
	public virtual void AirComboOff(bool fall)
	{
		bAirCombo = false;
		fAirComboTimer = 0;
		bFalling = fall;
		rigidbody.isKinematic = false;
		rigidbody.velocity = Vector3.down;
	}
	
	public virtual void GroundAttack(int modifier, float attackSpeed)
	{
		if (!GS.UIController.GAMEPAUSED)
		{
			GetComponent<PlayerAnimation>().SwitchTexture(AnimState.attack);
			HideInRock(false);
			AttackTime(attackSpeed);
			rigidbody.isKinematic = false;
			bGroundAttack = true;
			// Horizontal dash: modifier sets the direction and the speed is half of attackSpeed,
			// so modifier -1 with speed 400 gives an x velocity of -200 for 4 seconds of attack.
			rigidbody.velocity = new Vector3(modifier * (attackSpeed / 2), 0, 0);
		}
	}
	
	public virtual void AirAttack(float attackSpeed)
	{
		// Allowed only from the ground or after eating an enemy in the air.
		if (!GS.UIController.GAMEPAUSED && (bTouchingGround || bAteInAir))
		{
			Instantiate(trPlayerSmoke, transform.position, trPlayerSmoke.rotation);
			GS.Sound.MakeNoise(NoiseType.Swoosh);
			GetComponent<PlayerAnimation>().SwitchTexture(AnimState.attack);
			HideInRock(false);
			AirComboOff(false);
			AttackTime(attackSpeed);
			rigidbody.isKinematic = false;
			// The 800 cap applies only to the velocity, after AttackTime has used the uncapped
			// value; a speed of 1000 gives a 10-second attack and a velocity of 400 along
			// trLookAtMouse's forward.
			if (attackSpeed > 800)
			{
				attackSpeed = 800;
			}
			rigidbody.velocity = trLookAtMouse.TransformDirection(Vector3.forward * (attackSpeed / 2));
		}
	}
	
	public virtual void AttackTime(float swipeSpeed)
	{
		if (!GS.UIController.GAMEPAUSED)
		{
			fAttackTime = swipeSpeed / 100;
			bAttack = true;
		}
	}
	
	public virtual void AttackOff()
	{
		if (!GS.UIController.GAMEPAUSED)
		{
			bAttack = false;
			fAttackTimer = 0;
			if (bHitEnemy)
			{
				bHitEnemy = false;
			}
			if (bGroundAttack)
			{
				bGroundAttack = false;
			}
			if (bTouchingGround)
			{
				GetComponent<PlayerAnimation>().SwitchTexture(AnimState.idle);
			}
		}
	}
	
	/// <summary>
	/// Acts only when OnOff is true, the player is grounded and outside the rock. It sets
	/// GAMEPAUSED itself, which freezes the body in FixedUpdate and blocks other actions for the
	/// 1.5-second wait.
	/// </summary>
	public virtual IEnumerator Rattle(bool OnOff)    {
		if (!GS.UIController.GAMEPAUSED && bTouchingGround && !bInRock)
		{
			if (OnOff == true)
			{
				GS.Sound.MakeNoise(NoiseType.SnakeRattle);
				GS.Hunter.RunAway();
				StartCoroutine(RattleWave());
				GS.UIController.GAMEPAUSED = true;
				
				yield return new WaitForSeconds(1.5f);
				
				GS.UIController.GAMEPAUSED = false;
				GS.Sound.Rattle.Stop();
				GS.EvadePredator.ShowSign("Hunter");
			}
		}
		
		
	}
	
	/// <summary>
	/// Spawns three waves 0.2 seconds apart, each at the player's position at that moment.
	/// </summary>
	public virtual IEnumerator RattleWave()    {
		
		Instantiate(trRattleWave, transform.position, trRattleWave.rotation);
		
		yield return new WaitForSeconds(0.2f);
		
		
		Instantiate(trRattleWave, transform.position, trRattleWave.rotation);
		
		yield return new WaitForSeconds(0.2f);
		
		
		Instantiate(trRattleWave, transform.position, trRattleWave.rotation);
		
		
	}
	
	public virtual void HideInRock(bool OnOff)
	{
		if (!GS.UIController.GAMEPAUSED && bTouchingGround)
		{
			// Entering freezes the body and lets FixedUpdate pull it to trRock; leaving only stops
			// the pull and does not clear bInRock. Both cases need the player grounded.
			if (OnOff == true)
			{
				GS.Sound.MakeNoise(NoiseType.IntoRock);
				rigidbody.isKinematic = true;
				bMoveToRock = true;
			}
			else
			{
				if (!OnOff)
				{
					bMoveToRock = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Disables touch input and the ground-landing checks for 3 seconds; bGotSick stays set after
	/// recovery.
	/// </summary>
	public virtual IEnumerator Sickness()    {
		bSick = true;
		bGotSick = true;
		GS.Sound.MakeNoise(NoiseType.Cough);
		rigidbody.isKinematic = false;
		rigidbody.velocity = Vector3.down;
		GS.TouchController.bCanInput = false;
		GetComponent<PlayerAnimation>().SwitchTexture(AnimState.sick);
		
		yield return new WaitForSeconds(3);
		
		GS.TouchController.bCanInput = true;
		GetComponent<PlayerAnimation>().SwitchTexture(AnimState.idle);
		bSick = false;
	}
	
}
