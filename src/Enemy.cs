/*
 * Sets an enemy's speed and score from the shared EnemyGlobals by type, and handles its death when
 * the attacking player touches it. At level 4 and above, ordinary birds may start sick, which
 * slows them and removes their score. Die is the single exit for a kill: it guards against running
 * twice, lowers the level's enemy count, records the kill, feeds the fullness bar per type, and
 * destroys the object. RemoveFromGame drops an enemy without any reward. All of these do nothing
 * while the game is paused.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour{
	public EnemyType ET;
	public NoiseType NT;
	public HyperState HS;
	
	public GlobalScripts GS;
	public Transform trDieTexture;
	public EnemySpawner EnemySpawner;
	
	public Transform trEnemyFlash;
	public Transform trFlashPos;
	
	public Transform trBirdTexture;
	public int iPoints;
	public float fSpeed;
	public bool bDead;
	public bool bSick;
	public Transform trSickParticles;
	public Transform trParticlesPos;
	public Color cSickColor;

	public void Awake(){
		GS = (GlobalScripts)GameObject.Find("GlobalScripts").GetComponent("GlobalScripts");
		
		if(ET == EnemyType.Rabbit){
			fSpeed = GS.EnemyGlobals.fRabbitSpeed;
			iPoints = GS.EnemyGlobals.iRabbitPoints;
		}
		else if(ET == EnemyType.GreyBird){
			fSpeed = GS.EnemyGlobals.fGreyBirdSpeed;
			iPoints = GS.EnemyGlobals.iGreyBirdPoints;
		}
		else if(ET == EnemyType.YellowBird){
			fSpeed = GS.EnemyGlobals.fYellowBirdSpeed;
			iPoints = GS.EnemyGlobals.iYellowBirdPoints;
		}
		else if(ET == EnemyType.RedBird){
			fSpeed = GS.EnemyGlobals.fRedBirdSpeed;
			iPoints = GS.EnemyGlobals.iRedBirdPoints;
		}
		else if(ET == EnemyType.BlueBird){
			fSpeed = GS.EnemyGlobals.fBlueBirdSpeed;
			iPoints = GS.EnemyGlobals.iBlueBirdPoints;
		}
		else if(ET == EnemyType.HyperBird){
			fSpeed = GS.EnemyGlobals.fHyperBirdSpeed;
			iPoints = GS.EnemyGlobals.iHyperBirdPoints;
		}
	}
	
	public void Start(){
		if(GS.UIController.iLevel >= 4){
			if(ET != EnemyType.Rabbit && ET !=EnemyType.HyperBird){
				// Range over ints excludes 50, so 2 of the 50 values, a 4% chance, make the bird
				// sick.
				int pick = UnityEngine.Random.Range(0,50);
				if(pick == 11 || pick == 12){
					bSick = true;
					fSpeed = 0.05f;
					Transform sickParticles = (Transform)Instantiate(trSickParticles,trParticlesPos.position, transform.rotation);
					// Parented so the particles follow the bird and are destroyed with it.
					sickParticles.transform.parent = transform;
					trBirdTexture.renderer.material.color = cSickColor;
				}
			}
		}
	}
			
	public void OnTriggerEnter(Collider other) {
		if(!GS.UIController.GAMEPAUSED){
			if(other.tag == "Player"){
				PlayerMovement PM = GS.PlayerMovement;
				if(PM.bAttack == true && PM.bInRock == false){
					Die ();
				}
			}
		}
	}
	
	public void OnTriggerStay(Collider other) {
		if(!GS.UIController.GAMEPAUSED){
			if(other.tag == "Player"){
				// Here bAttack comes from the colliding object's own PlayerMovement, while bInRock
				// is still read from GS.PlayerMovement.
				PlayerMovement PM = (PlayerMovement)other.GetComponent(typeof(PlayerMovement));
				if(PM.bAttack == true && GS.PlayerMovement.bInRock == false){
					Die ();
				}
			}
		}
	}
	
	public void Die() {
		const float PLATAAMOUNT = 1.5f;
		const float BRONZEAMOUNT = 0.5f;
		const float SILVERAMOUNT = 0.25f;
		if(!GS.UIController.GAMEPAUSED){
			// Enter and Stay can both call Die in one frame; bDead makes the count, score and
			// tallies apply once.
			if(bDead == false){
				GS.EnemyGlobals.EnemyCount(-1);
				Transform trDust = (Transform)Instantiate(trDieTexture, gameObject.transform.position, trDieTexture.rotation);
				// The dust renderer is tinted per type below; grey birds and rabbits keep the
				// prefab colour.
				Renderer reDust = (Renderer)trDust.GetComponent(typeof(Renderer));
				bDead = true;
				if(!bSick)
					GS.UIController.Score(iPoints);
				if(ET == EnemyType.Rabbit){
					GS.UIController.iRabbitsKilled = GS.UIController.iRabbitsKilled +1;
					GS.FullnessBar.Eat(2);
					GS.Sound.MakeNoise(NoiseType.Rabbit);
				}
				else if(ET == EnemyType.GreyBird){
					Instantiate(trEnemyFlash, trFlashPos.position, trEnemyFlash.rotation);
					GS.UIController.iGreyBirdsKilled = GS.UIController.iGreyBirdsKilled +1;
					// Integer casts truncate: 1.5 feeds 1, while the 0.5 and 0.25 used for red and
					// blue birds feed 0.
					GS.FullnessBar.Eat((int)PLATAAMOUNT);
					GS.Sound.MakeNoise(NoiseType.Bird);
				}
				else if(ET == EnemyType.YellowBird){
					reDust.material.color = Color.yellow;
					Instantiate(trEnemyFlash, trFlashPos.position, trEnemyFlash.rotation);
					GS.UIController.iYellowBirdsKilled = GS.UIController.iYellowBirdsKilled +1;
					GS.FullnessBar.Eat(1);
					GS.Sound.MakeNoise(NoiseType.Bird);
				}
				else if(ET == EnemyType.RedBird){
					reDust.material.color = Color.red;
					Instantiate(trEnemyFlash, trFlashPos.position, trEnemyFlash.rotation);
					GS.UIController.iRedBirdsKilled = GS.UIController.iRedBirdsKilled +1;
					GS.FullnessBar.Eat((int)BRONZEAMOUNT);
					GS.Sound.MakeNoise(NoiseType.Bird);
				}
				else if(ET == EnemyType.BlueBird){
					reDust.material.color = Color.blue;
					Instantiate(trEnemyFlash, trFlashPos.position, trEnemyFlash.rotation);
					GS.UIController.iBlueBirdsKilled = GS.UIController.iBlueBirdsKilled +1;
					GS.FullnessBar.Eat((int)SILVERAMOUNT);
					GS.Sound.MakeNoise(NoiseType.Bird);
				}
				else if(ET == EnemyType.HyperBird){
					print ("HyperBird Die");
					reDust.material.color = Color.blue;
					Instantiate(trEnemyFlash, trFlashPos.position, trEnemyFlash.rotation);
					GS.Sound.MakeNoise (NoiseType.HyperBird);
					GS.EnemyGlobals.iHyperBirdsInLevel = GS.EnemyGlobals.iHyperBirdsInLevel -1;
					// A hyper bird kill turns hyper mode on unless the player's state is already
					// line.
					if(GS.PlayerMovement.HS != HyperState.line)
						GS.PlayerMovement.HyperMode(HyperState.on);
				}
				Destroy (gameObject);
			}
		}
	}
	
	public void RemoveFromGame(){
		if(!GS.UIController.GAMEPAUSED){
			if(ET == EnemyType.HyperBird){
				GS.EnemyGlobals.iHyperBirdsInLevel = GS.EnemyGlobals.iHyperBirdsInLevel -1;
			}
			GS.EnemyGlobals.EnemyCount(-1);
			Destroy (gameObject);
		}
	}
}
