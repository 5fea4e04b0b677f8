/*
 * Destroys its own GameObject at Start when bDestroyOnLoad is set.
 */
using UnityEngine;

public class PrefabsInProgress : MonoBehaviour
{
	public bool bDestroyOnLoad;
	
	void Start () 
	{
		if(bDestroyOnLoad)
			Destroy(this.gameObject);
	}
}
