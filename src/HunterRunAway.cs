using UnityEngine;

/// <summary>
/// Destroy is public so it can be called from outside, such as an animation event when the run away
/// clip ends.
/// </summary>
public class HunterRunAway : MonoBehaviour {
	
	public void Destroy() {
		Destroy (gameObject);
	}
}
