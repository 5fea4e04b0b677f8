/*
 * Keeps score, multiplier, prey counts and level for a run and writes them to text meshes. Score
 * drives most of it: each call adds points scaled by the multiplier, raises the multiplier, counts
 * the prey, fires threshold achievements and advances the level when the goal is met, ending the
 * run after level 6. RemoveMultiplier resets the multiplier, GameOver pauses and records the
 * result, and DisplayScores fills the end screen from the kill counters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UIController : MonoBehaviour {
	
	
	
	public GlobalScripts GlobalScripts;
	public GameObject goRetryButton;
	
	public TextMesh tmMultiplier;
	public TextMesh tmScore;
	public int iMultiplier;
	public int iScore;
	public int iPreyEaten;
	
	public int iPreyTotal;
	public TextMesh tmPreyCountText;
	
	public int iLevel;
	public int[] iLevelGoal;
	public TextMesh tmLevelText;
	
	public Transform trMultiplierFlash;
	public Transform trMultiplierDown;
	
	public GameObject goMenuCamera;
	
	/// <summary>
	/// Set by GameOver; TouchController ignores all input while it is true.
	/// </summary>
	public bool GAMEPAUSED = false;
	
	//EndScreen
	[HideInInspector]
	public TextMesh tmRabbitCount;
	[HideInInspector]
	public TextMesh tmGreyBirdCount;
	[HideInInspector]
	public TextMesh tmYellowBirdCount;
	[HideInInspector]
	public TextMesh tmRedBirdCount;
	[HideInInspector]
	public TextMesh tmBlueBirdCount;
	[HideInInspector]
	public TextMesh tmHighestMultiplier;
	[HideInInspector]
	public TextMesh tmEndScore;
	
	public int iEndScore;
	
	public int iHighestMultiplier;
	public int iRabbitsKilled;
	public int iGreyBirdsKilled;
	public int iYellowBirdsKilled;
	public int iRedBirdsKilled;
	public int iBlueBirdsKilled;
	
	public Transform trMultiplierFall;
	public Transform trFall;
	
	public string sEndCondition;
	
	public GameObject goGoodJobText;
	public GameObject goDeathScreenHawk;
	public GameObject goDeathScreenHunter;
	public bool bReportRedRobbing = false;
	public bool bReportEscapeIsFutile = false;
	
	void Awake ()
	{
		DontDestroyOnLoad(this);	
	}
	
	/// <summary>
	/// The object survives scene loads through DontDestroyOnLoad but destroys itself on any level
	/// other than 3 or 4.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		switch(level)
		{
			case 3 :
			break;
			
			case 4 :
			break;
			
			default :
				Destroy(gameObject);
			break;
		}
	}
	
	public virtual void Score(int enemyAmount)
	{
		// Points use the multiplier before it is raised: with a score of 100, a multiplier of 3
		// and an enemyAmount of 10, the score becomes 130 and the multiplier becomes 4.
		iScore += enemyAmount * iMultiplier;
		iMultiplier ++;
		// A switch matches only the exact value, so each achievement fires the moment the
		// multiplier reaches 10, 25 or 100.
		switch(iMultiplier)
		{
			case 10 :
				GlobalScripts.Achievements.GotAchievement("Winning");
			break;
			
			case 25 :
				GlobalScripts.Achievements.GotAchievement("UMadBro");
			break;
			
			case 100 :
				GlobalScripts.Achievements.GotAchievement("Inconceivable");
			break;
		}
		
		if(trMultiplierFlash != null)
		{
			Instantiate(trMultiplierFlash, trMultiplierFlash.position, trMultiplierFlash.rotation);
		}
		
		if(iHighestMultiplier < iMultiplier){
			iHighestMultiplier = iMultiplier;
		}
		GlobalScripts.MultiplierBar.ResetTime();
		tmScore.text = string.Empty + iScore;
		tmMultiplier.text = "x" + iMultiplier;
		iPreyEaten ++;
		iPreyTotal ++;
		// iPreyTotal is never reset here, so these fire once per object lifetime on the exact
		// count.
		switch(iPreyTotal)
		{
			case 5 :
				GlobalScripts.Achievements.GotAchievement("Appetizers");
			break;
			case 50 :
				GlobalScripts.Achievements.GotAchievement("WhySoAngry");
			break;
			case 100 :
				GlobalScripts.Achievements.GotAchievement("AnaWhat");
			break;
			case 150 :
				GlobalScripts.Achievements.GotAchievement("LittleShopOfSnacksss");
			break;
			case 270 :
				GlobalScripts.Achievements.GotAchievement("SuperSizeMe");
			break;
		}
		// iLevelGoal is indexed by level 1 to 6, so it needs at least 7 entries. iPreyEaten counts
		// prey within the current level and returns to 0 on each advance. Reaching level 3 lets
		// the hunter attack, and reaching level 5 lets the hawk attack.
		if(iPreyEaten == iLevelGoal[1])
		{
			if(iLevel == 1)
			{
				iLevel ++;
				iPreyEaten = 0;
			}
		}
		else if(iPreyEaten == iLevelGoal[2])
		{
			if(iLevel == 2)
			{
				iLevel ++;
				iPreyEaten = 0;
				GlobalScripts.Hunter.bCanAttack = true;
			}
		}
		else if(iPreyEaten == iLevelGoal[3])
		{
			if(iLevel == 3)
			{
				iLevel ++;
				iPreyEaten = 0;
			}
		}
		else if(iPreyEaten == iLevelGoal[4])
		{
			if(iLevel == 4)
			{
				iLevel ++;
				iPreyEaten = 0;
				GlobalScripts.Hawk.bCanAttack = true;
			}
		}
		else if(iPreyEaten == iLevelGoal[5])
		{
			if(iLevel == 5)
			{
				print ("LEVEL 6 eaten 30");
				iLevel ++;
				iPreyEaten = 0;
			}
		}
		else if(iPreyEaten == iLevelGoal[6])
		{
			if(iLevel == 6)
			{
				print ("eaten 35");
				print ("end of game");
				// At level 6 the run ends instead; iPreyEaten is not reset, and iLevel moves to 7
				// so this branch cannot match again.
				GameOver("You Are Full");
				iLevel ++;
			}
		}
		tmLevelText.text = "Level " + iLevel;
	}
	
	/// <summary>
	/// Must be started as a coroutine. The lost multiplier is handed to a falling clone, and the
	/// text is hidden for one second. The reset text has no "x" prefix, unlike Score.
	/// </summary>
	public IEnumerator RemoveMultiplier()
	{
		Instantiate(trMultiplierDown, trMultiplierDown.position, trMultiplierDown.rotation);
		
		Transform clone = Instantiate(trMultiplierFall, 
									trFall.position, 
									trMultiplierFall.rotation)
									 as Transform;
		((MultiplierFall)clone.GetComponent(typeof(MultiplierFall))).iMultiplier = iMultiplier;
		iMultiplier = 1;
		tmMultiplier.text = string.Empty + iMultiplier;
		
		tmMultiplier.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		tmMultiplier.renderer.enabled = true;
	}
	
	//Need other functions to know you got the end game screen
	public virtual void GameOver(string sEndState)
	{
		// Each end state shows its own screen. Every call pauses the game and records the
		// condition and the final score.
		if(sEndState == "You Are Full")
		{
			((Animation)goGoodJobText.GetComponent(typeof(Animation))).Play();
			
			if(GlobalScripts.PlayerMovement.bGotSick == false)
			{
				GlobalScripts.Achievements.GotAchievement("Antivenom");
			}
		}
		
		if(sEndState == "Eaten By Hawk")
		{
			goDeathScreenHawk.SetActive(true);
		}
		
		if(sEndState == "Shot By Hunter")
		{
			goDeathScreenHunter.SetActive(true);
		}
		
		GAMEPAUSED = true;
		sEndCondition = sEndState;
		iEndScore = iScore;
	}
	
	void Update()
	{
		// The bReport flags latch, so each achievement is requested once even though Update checks
		// every frame.
		if(iRedBirdsKilled >= 10 && bReportRedRobbing == false)
		{
			bReportRedRobbing = true;
			GlobalScripts.Achievements.GotAchievement("RedRobbing");
		}
		
		if(iBlueBirdsKilled >= 5 && bReportEscapeIsFutile == false)
		{
			bReportEscapeIsFutile = true;
			GlobalScripts.Achievements.GotAchievement("EscapeIsFutile");
		}
	}
	
	public virtual void DisplayScores()
	{
		
		
		// The text meshes are found by object name on each call, so the end-screen objects must
		// exist in the loaded scene; otherwise Find returns null and GetComponent throws.
		tmRabbitCount = (TextMesh)GameObject.Find("1_RabbitCount").GetComponent("TextMesh");
		tmGreyBirdCount = (TextMesh)GameObject.Find("2_GreyBirdCount").GetComponent("TextMesh");
		tmYellowBirdCount = (TextMesh)GameObject.Find("3_YellowBirdCount").GetComponent("TextMesh");
		tmRedBirdCount = (TextMesh)GameObject.Find("4_RedBirdCount").GetComponent("TextMesh");
		tmBlueBirdCount = (TextMesh)GameObject.Find("5_BlueBirdCount").GetComponent("TextMesh");
		tmHighestMultiplier = (TextMesh)GameObject.Find("HighMultiplier").GetComponent("TextMesh");
		
		tmRabbitCount.text = string.Empty + iRabbitsKilled;
		tmGreyBirdCount.text = string.Empty + iGreyBirdsKilled;
		tmYellowBirdCount.text = string.Empty + iYellowBirdsKilled;
		tmRedBirdCount.text = string.Empty + iRedBirdsKilled;
		tmBlueBirdCount.text = string.Empty + iBlueBirdsKilled;
		tmHighestMultiplier.text = string.Empty + iHighestMultiplier;
	}
}
