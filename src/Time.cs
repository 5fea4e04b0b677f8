/*
 * Counts whole seconds: Main schedules TimeAdd one second later and every second after that,
 * raising iTime and writing it to tmTimeText.
 */
using UnityEngine;

[System.Serializable]
public class Time : MonoBehaviour
{
	public TextMesh tmTimeText;

	public int iTime;

	public virtual void TimeAdd ()
	{
		iTime++;
		tmTimeText.text = "" + iTime;
	}

	public virtual void Main ()
	{
		InvokeRepeating ("TimeAdd", 1, 1);
	}
}
