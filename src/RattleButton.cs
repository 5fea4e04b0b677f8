/*
 * Component with an empty Update, so it adds no behaviour of its own.
 */
using System;
using UnityEngine;
[Serializable]
public class RattleButton : MonoBehaviour
{
	public virtual void Update()
	{
	}
	
}
