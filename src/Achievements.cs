/*
 * Holds one public flag per achievement and sets a flag to true by name through reflection, so
 * callers pass the field name as a string.
 */
using UnityEngine;

public class Achievements : MonoBehaviour 
{
	// True - Recieved, False - Not Recieved
    public bool Appetizers;
    public bool WhySoAngry;
    public bool AnaWhat;
    public bool LittleShopOfSnacksss;
    public bool SuperSizeMe;
    public bool Winning;
    public bool UMadBro;
    public bool Inconceivable;
    public bool SorryTony;
    public bool RedRobbing;
    public bool EscapeIsFutile;
    public bool Antivenom;
    public bool SnacksssOnAPlane;
    public bool ComeHerePiggy;
    public bool Slytherin;

	public void GotAchievement(string chieve)
	{
		// GetField matches public fields by exact, case-sensitive name; an unknown name returns
		// null and no flag changes.
		System.Reflection.FieldInfo fiAchievement = GetType().GetField(chieve);
		if(fiAchievement != null)
			fiAchievement.SetValue(this, true);
	}
}
