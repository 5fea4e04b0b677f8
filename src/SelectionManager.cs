/*
 * Runs a five-snake selection carousel. It tracks which snake sits in the center and in the four
 * flanking slots, updates the name and description text, toggles particle effects, and swaps the
 * Play and Buy Now buttons by lock state. CycleSelection turns the SnakeSelectionTurn objects and
 * moves index around the ring. After a short delay it calls ShowSnakes, which reassigns the slot
 * fields and refreshes the visuals. UnlockSnake clears a lock flag and saves it to PlayerPrefs,
 * and the first Update calls it for the four lockable snakes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SelectionManager : MonoBehaviour
{
	public SnakeType ST; // center position
	/// <summary>
	/// The slot fields follow the ring order Snacksss, DarkViper, Dragulp, Neo, Sparky. LeftBack
	/// and left hold the entries two and one places before the center, right and rightBack those
	/// after it, wrapping at the ends.
	/// </summary>
	public SnakeType STleft;
	public SnakeType STleftBack;
	public SnakeType STright;
	public SnakeType STrightBack;
	
	/// <summary>
	/// Ring position of the centered snake, kept in 0 to 4. It also indexes sName and sDescription,
	/// so each needs five entries.
	/// </summary>
	public int index;
	/// <summary>
	/// CycleSelection turns elements 0 through 4, so five entries are expected.
	/// </summary>
	public SnakeSelectionTurn[] SnakeSelectionTurn;
	
	// Textures
	public Texture[] txSnacksss;
	public Texture[] txDarkViper;
	public Texture[] txDragulp;
	public Texture[] txNeo;
	public Texture[] txSparky;
	
	// Texts
	public TextMesh tmNameText;
	public TextMesh tmDescriptionText;
	public Animation animSnakeName;
	public string[] sName;
	public string[] sDescription;
	
	// Available Snakes
	public bool bSnacksssLocked;
	/// <summary>
	/// ShowSnakes reads these flags to choose the lock, lights and buttons. No code here reads or
	/// clears the Snacksss flag.
	/// </summary>
	public bool bDarkViperLocked;
	public bool bDragulpLocked;
	public bool bNeoLocked;
	public bool bSparkyLocked;
	
	// Selection menu Materials
	public Renderer reLock;
	public Renderer rePurchasedLight;
	public Renderer rePurchasedLight2;
	
	// Selection menu Effects
	public GameObject goDarkViperParticles;
	public GameObject goDragulpParticles;
	public GameObject goNeoParticles;
	public GameObject goSparkyParticles;
	public GameObject goDarkViperParticles2;
	public GameObject goDragulpParticles2;
	public GameObject goNeoParticles2;
	public GameObject goSparkyParticles2;
	
	public GameObject goPlayButton;
	public GameObject goBuyNowButton;
	
	/// <summary>
	/// Set to 1 in Start and cleared by the first Update, so the unlock calls there run once.
	/// </summary>
	public int firstLoad;
	
	public virtual void Start () 
	{
		firstLoad = 1;
		
		ST = SnakeType.Snacksss;
		STleft = SnakeType.Sparky;
		STleftBack = SnakeType.Neo;
		STright = SnakeType.DarkViper;
		STrightBack = SnakeType.Dragulp;
		
		tmNameText.text = sName[0];
		tmDescriptionText.text = sDescription[0];
		
		goPlayButton.SetActive(true);
		goBuyNowButton.SetActive(false);
	}
	
	/// <summary>
	/// Expects -1 or 1. It must be started as a coroutine for the 0.25 second wait to happen before
	/// ShowSnakes.
	/// </summary>
	public virtual IEnumerator CycleSelection (int indexOffset)
	{
		// -1 turns every slot object one way and 1 the other. Any other value skips turning but
		// still shifts index.
		switch(indexOffset){
		case -1:
			SnakeSelectionTurn[0].Turn(true);
			SnakeSelectionTurn[1].Turn(true);
			SnakeSelectionTurn[2].Turn(true);
			SnakeSelectionTurn[3].Turn(true);
			SnakeSelectionTurn[4].Turn(true);
			break;
		case 1:
			SnakeSelectionTurn[0].Turn(false);
			SnakeSelectionTurn[1].Turn(false);
			SnakeSelectionTurn[2].Turn(false);
			SnakeSelectionTurn[3].Turn(false);
			SnakeSelectionTurn[4].Turn(false);
			break;
		}
		
		index += indexOffset;
		// Wraps one step only: 4 plus 1 gives 5, which resets to 0, and 0 minus 1 gives -1, which
		// resets to 4.
		if(index > 4) index = 0;
		if(index < 0) index = 4;
		
		tmNameText.text = sName[index];
		tmDescriptionText.text = sDescription[index];
		
		// The text changes at once, while the slot fields and effects change only after the delay.
		animSnakeName.Play();
		
		yield return new WaitForSeconds(0.25f);
		ShowSnakes();
	}
	
	/// <summary>
	/// Shows the unlocked visuals and the Play button for whichever snake is centered at the time.
	/// It then clears the given snake's flag and writes its PlayerPrefs key as 1; Snacksss has no
	/// case.
	/// </summary>
	public virtual void UnlockSnake (SnakeType st)
	{
		reLock.enabled = false;
		rePurchasedLight.enabled = true;
		rePurchasedLight2.enabled = true;
		
		goPlayButton.SetActiveRecursively(true);
		goBuyNowButton.SetActiveRecursively(false);
		
		switch(st){
		case SnakeType.DarkViper:
			bDarkViperLocked = false;
			PlayerPrefs.SetInt("DarkViper", 1);
			break;
		case SnakeType.Dragulp:
			bDragulpLocked = false;
			PlayerPrefs.SetInt("Dragulp", 1);
			break;
		case SnakeType.Neo:
			bNeoLocked = false;
			PlayerPrefs.SetInt("Neo", 1);
			break;
		case SnakeType.Sparky:
			bSparkyLocked = false;
			PlayerPrefs.SetInt("Sparky", 1);
			break;
		}	
	}
	
	public virtual void ShowSnakes ()
	{
		// All eight effect objects are switched off first, so only the centered snake's pair is on
		// afterwards.
		goDarkViperParticles.SetActive(false);
		goDragulpParticles.SetActive(false);
		goNeoParticles.SetActive(false);
		goSparkyParticles.SetActive(false);
		
		goDarkViperParticles2.SetActive(false);
		goDragulpParticles2.SetActive(false);
		goNeoParticles2.SetActive(false);
		goSparkyParticles2.SetActive(false);
		
		switch(index){
		// Snacksss gets no lock check and always shows Play.
		case 0: //Snacksss
			STleftBack = SnakeType.Neo;
			STleft = SnakeType.Sparky;
			ST = SnakeType.Snacksss;
			STright = SnakeType.DarkViper;
			STrightBack = SnakeType.Dragulp;
			
			reLock.enabled = false;
			rePurchasedLight.enabled = false;
			
			goPlayButton.SetActiveRecursively(true);
			goBuyNowButton.SetActiveRecursively(false);
			break;
		// For index 1: leftBack is ring entry 4 (Sparky), left is 0, center is 1, right is 2, and
		// rightBack is 3 (Neo).
		case 1: //DarkViper
			STleftBack = SnakeType.Sparky;
			STleft = SnakeType.Snacksss;
			ST = SnakeType.DarkViper;
			STright = SnakeType.Dragulp;
			STrightBack = SnakeType.Neo;
			
			goDarkViperParticles.SetActive(true);
			goDarkViperParticles2.SetActive(true);
			
			// When locked, the lock renderer shows, the lights go off and Buy Now replaces Play.
			// Unlocked reverses each.
			if(bDarkViperLocked == true){
				reLock.enabled = true;
				
				rePurchasedLight.enabled = false;
				rePurchasedLight2.enabled = false;
				
				goPlayButton.SetActiveRecursively(false);
				goBuyNowButton.SetActiveRecursively(true);
			}else{
				reLock.enabled = false;
				
				rePurchasedLight.enabled = true;
				rePurchasedLight2.enabled = true;
				
				goPlayButton.SetActiveRecursively(true);
				goBuyNowButton.SetActiveRecursively(false);
			}
			break;
		case 2: //Dragulp
			STleftBack = SnakeType.Snacksss;
			STleft = SnakeType.DarkViper;
			ST = SnakeType.Dragulp;
			STright = SnakeType.Neo;
			STrightBack = SnakeType.Sparky;
			
			goDragulpParticles.SetActive(true);
			goDragulpParticles2.SetActive(true);
			
			if(bDragulpLocked == true){
				reLock.enabled = true;
				
				rePurchasedLight.enabled = false;
				rePurchasedLight2.enabled = false;
				
				goPlayButton.SetActiveRecursively(false);
				goBuyNowButton.SetActiveRecursively(true);
			}else{
				reLock.enabled = false;
				
				rePurchasedLight.enabled = true;
				rePurchasedLight2.enabled = true;
				
				goPlayButton.SetActiveRecursively(true);
				goBuyNowButton.SetActiveRecursively(false);
			}
			break;
		case 3: //Neo
			STleftBack = SnakeType.DarkViper;
			STleft = SnakeType.Dragulp;
			ST = SnakeType.Neo;
			STright = SnakeType.Sparky;
			STrightBack = SnakeType.Snacksss;
			
			goNeoParticles.SetActive(true);
			goNeoParticles2.SetActive(true);
			
			if(bNeoLocked == true){
				reLock.enabled = true;
				
				rePurchasedLight.enabled = false;
				rePurchasedLight2.enabled = false;
				
				goPlayButton.SetActiveRecursively(false);
				goBuyNowButton.SetActiveRecursively(true);
			}else{
				reLock.enabled = false;
				
				rePurchasedLight.enabled = true;
				rePurchasedLight2.enabled = true;
				
				goPlayButton.SetActiveRecursively(true);
				goBuyNowButton.SetActiveRecursively(false);
			}
			break;
		case 4: //Sparky
			STleftBack = SnakeType.Dragulp;
			STleft = SnakeType.Neo;
			ST = SnakeType.Sparky;
			STright = SnakeType.Snacksss;
			STrightBack = SnakeType.DarkViper;
			
			goSparkyParticles.SetActive(true);
			goSparkyParticles2.SetActive(true);
			
			if(bSparkyLocked == true){
				reLock.enabled = true;
				
				rePurchasedLight.enabled = false;
				
				goPlayButton.SetActiveRecursively(false);
				goBuyNowButton.SetActiveRecursively(true);
			}else{
				reLock.enabled = false;
				
				rePurchasedLight.enabled = true;	
				
				goPlayButton.SetActive(true);
				goBuyNowButton.SetActive(false);
			}
			break;
		}
	}
	
	public virtual void Update ()
	{
		// Runs on the first frame only; afterwards all four lockable snakes are unlocked and
		// saved.
		if(firstLoad == 1){
			firstLoad = 0;
			UnlockSnake(SnakeType.DarkViper);
			UnlockSnake(SnakeType.Dragulp);
			UnlockSnake(SnakeType.Neo);
			UnlockSnake(SnakeType.Sparky);
		}
	}
}
