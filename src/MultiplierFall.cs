/*
 * A falling label that shows "x" plus iMultiplier. Start finds GlobalScripts by name, plays the
 * combo-break sound and sets the text. It then waits 2 to 4 seconds, since the int maximum is
 * excluded, before Die spawns smoke and destroys the object. Each collision plays a tink.
 */
using UnityEngine;
using System.Collections;

public class MultiplierFall : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public NoiseType NT;
	public float fDieTime;
	public Transform trSmoke;
	public int iMultiplier;


	public IEnumerator Start () {
		GlobalScripts = (GlobalScripts)GameObject.Find ("GlobalScripts").GetComponent ("GlobalScripts");
		GlobalScripts.Sound.MakeNoise(NoiseType.ComboBreak);
		
		TextMesh text = (TextMesh)GetComponent(typeof(TextMesh));	
		text.text = "x" + iMultiplier;

		yield return new WaitForSeconds( Random.Range(2, 5) );
		Die();
	}

	public void Die() {
			Instantiate(trSmoke, transform.position, trSmoke.rotation);
			Destroy(gameObject);
	}

	public void OnCollisionEnter() {
			GlobalScripts.Sound.MakeNoise(NoiseType.Tink);
	}
}
