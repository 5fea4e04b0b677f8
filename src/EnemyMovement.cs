/*
 * Drives an enemy's animation and position from the settings of the sibling Enemy component.
 * Non-formation birds play a randomly chosen animation clip, rabbits walk along x and react to the
 * grounded player, and formation members slide between two transforms. Every frame the sprite is
 * mirrored to face its direction of travel. While paused, the current clip's speed is held at 0;
 * once unpaused, a zero speed is replaced by the type's speed from EnemyGlobals, not by fSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyMovement : MonoBehaviour{	
	public GlobalScripts GlobalScripts;
	
	public EnemyType ET;
	public string[] sAnimations;
	public float fSpeed;
	public int iAnimIndex;
	public bool bLeft;
	public bool bMoving;
	
	public float fTimer;
	public bool bFormation;
	
	public bool bLerpFormation;
	public bool bLoopLerp;
	public Transform trPlayer;
	public Transform trLerpStart;
	public Transform trLerpEnd;
	public float fLerpSpeed;
	public float lerpTimer;
	
	public float fRabbitSpeed;
	public float fInitialSpeed;
	public float fDirectionPosition;
	public float fInitialScale;
	public float dist;
	public bool bAvoid;
	
	public bool bloop;
	public float fStartTimer;
	
	public float fStartOffset;
	public int iStartIndex;
	
	public void Start() {
		// Read in Start so that Enemy.Awake has already set GS, type and speed.
		GlobalScripts = ((Enemy)GetComponent(typeof(Enemy))).GS;
		ET = ((Enemy)GetComponent(typeof(Enemy))).ET;
		fSpeed = ((Enemy)GetComponent(typeof(Enemy))).fSpeed;
		fInitialScale = transform.localScale.x;
		trPlayer = GameObject.Find("Player").transform;
		
		if(!bFormation){
			if(ET == EnemyType.Rabbit){
				return;
			}
			else if(ET == EnemyType.GreyBird){
				ChooseAnimation();
			}
			else if(ET == EnemyType.YellowBird){
				ChooseAnimation();
			}
			else if(ET == EnemyType.RedBird){
				ChooseAnimation();
			}
			else if(ET == EnemyType.BlueBird){
				ChooseAnimation();
			}
			else if(ET == EnemyType.HyperBird){
				ChooseAnimation();
			}
		}
	}
	
	public void ChooseAnimation() {
		if(!GlobalScripts.UIController.GAMEPAUSED){
			// Int Range excludes 21, so clips 2 to 20 are used; birds need at least 21 entries in
			// sAnimations.
			iAnimIndex = UnityEngine.Random.Range(2,21);
			
			PlayAnimation();       
		}
	}
	
	public void PlayAnimation(){
		if(!GlobalScripts.UIController.GAMEPAUSED){
			animation.Play(sAnimations[iAnimIndex]);
		
			animation[sAnimations[iAnimIndex]].speed = fSpeed;
		}
	}
	
	public void Update() {
		if(!GlobalScripts.UIController.GAMEPAUSED){
			if(ET != EnemyType.Rabbit){
				// An index of 0, which formation birds keep unless it is set elsewhere, triggers a
				// random clip choice here.
				if(iAnimIndex == 0){
					print ("index 0");
					ChooseAnimation();
				}
			}
			
			// fDirectionPosition holds the last x: moving right restores the positive scale,
			// moving left negates it, and no movement leaves it unchanged.
			if(transform.position.x > fDirectionPosition){
				fDirectionPosition = transform.position.x;
				Vector3 scaleChange = transform.localScale;
				scaleChange.x = fInitialScale;
				transform.localScale = scaleChange;
			}
			
			if(transform.position.x < fDirectionPosition){
				fDirectionPosition = transform.position.x;
				Vector3 scaleChange = transform.localScale;
				scaleChange.x = fInitialScale * -1;
				transform.localScale = scaleChange;
			}	
		}
	}
	
	public void FixedUpdate() {
		if(!GlobalScripts.UIController.GAMEPAUSED){
			fInitialSpeed = animation[sAnimations[iAnimIndex]].speed;
			
			animation[sAnimations[iAnimIndex]].speed = fInitialSpeed;
			
			if(ET == EnemyType.Rabbit){	
				if(bLeft){
					Vector3 moveHorizontal = transform.position;
					// bLeft true moves the rabbit right by a fixed 0.015 each physics step.
					moveHorizontal.x += 0.015f;
					transform.position = moveHorizontal;
				}
				
				if(!bLeft){
					Vector3 moveHorizontal = transform.position;
					moveHorizontal.x -= 0.015f;
					transform.position = moveHorizontal;
				}
				
				if(GlobalScripts.PlayerMovement.bTouchingGround){
					dist = Vector3.Distance(trPlayer.position,transform.position);
					// Within 2 units the rabbit turns away from the player, beyond 4 it turns
					// toward them, and in between it keeps its heading.
					if(dist <= 2){
						if(trPlayer.position.x > transform.position.x){
							bLeft = false;
						}
						if(trPlayer.position.x < transform.position.x){
							bLeft = true;
						}
					}
					if(dist > 4){
						if(trPlayer.position.x > transform.position.x){
							bLeft = true;
						}
						if(trPlayer.position.x < transform.position.x){
							bLeft = false;
						}
					}
				}
			}
			
			if(bLerpFormation){
				fStartTimer += UnityEngine.Time.deltaTime;
				
				// Staggers formation members: with fStartOffset 0.5 and iStartIndex 3, a member
				// starts moving once 1.5 seconds have passed.
				if(fStartTimer >= fStartOffset * iStartIndex){
						
					// lerpTimer grows by fLerpSpeed per physics step, not scaled by time. Loop
					// mode reverses it at 1 and 0; otherwise it wraps to 0 and the enemy jumps
					// back to trLerpStart.
					if(bLoopLerp){
						if(!bloop)
							lerpTimer = lerpTimer + fLerpSpeed;
					
						if(bloop)
							lerpTimer = lerpTimer - fLerpSpeed;
					
						if(lerpTimer >= 1)
							bloop = true;
						
						if(lerpTimer <= 0)
							bloop = false;
					}
					
					if(!bLoopLerp){
						lerpTimer = lerpTimer + fLerpSpeed;
						if(lerpTimer >= 1)
							lerpTimer = 0;
					}
					
					transform.position = Vector3.Lerp(trLerpStart.position,trLerpEnd.position,lerpTimer);
				}
			}
				
		}
		
		if(GlobalScripts.UIController.GAMEPAUSED){
			animation[sAnimations[iAnimIndex]].speed = 0;
		}
			
		if(!GlobalScripts.UIController.GAMEPAUSED)
			if(animation[(sAnimations[iAnimIndex])].speed == 0){
				if(ET == EnemyType.Rabbit)
					animation[sAnimations[iAnimIndex]].speed = GlobalScripts.EnemyGlobals.fRabbitSpeed;
				else if(ET == EnemyType.GreyBird)
					animation[sAnimations[iAnimIndex]].speed = GlobalScripts.EnemyGlobals.fGreyBirdSpeed;
				else if(ET == EnemyType.YellowBird)
					animation[sAnimations[iAnimIndex]].speed = GlobalScripts.EnemyGlobals.fYellowBirdSpeed;
				else if(ET == EnemyType.RedBird)
					animation[sAnimations[iAnimIndex]].speed = GlobalScripts.EnemyGlobals.fRedBirdSpeed;
				else if(ET == EnemyType.BlueBird)
					animation[sAnimations[iAnimIndex]].speed = GlobalScripts.EnemyGlobals.fBlueBirdSpeed;
				else if(ET == EnemyType.HyperBird)
					animation[sAnimations[iAnimIndex]].speed = GlobalScripts.EnemyGlobals.fHyperBirdSpeed;
			}
	}
}
