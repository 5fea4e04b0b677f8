/*
 * Adds each eaten amount to a running total and scales the bar's x to the filled fraction. Once
 * the total reaches fFullAmount, it ends the game and grants an achievement.
 */
using System;
using UnityEngine;

[Serializable]
public class FullnessBar : MonoBehaviour
{
	public GlobalScripts GlobalScripts;

	public float fEatAmount;

	public float fFullAmount;

	public Transform trArrow;

	public Transform trFullnessPosition;

	public virtual void Eat(int fillAmount)
	{
		fEatAmount += fillAmount;
		if (fEatAmount >= fFullAmount)
		{
			this.GlobalScripts.UIController.GameOver("You Are Full");
			this.GlobalScripts.Achievements.GotAchievement("LittleShopOfSnacksss");
		}
		Vector3 localScale = transform.localScale;
		// For example, 30 eaten of 60 gives a scale of 0.5.
		localScale.x = fEatAmount / fFullAmount;
		transform.localScale = localScale;
		trArrow.position = trFullnessPosition.position;
	}
}
