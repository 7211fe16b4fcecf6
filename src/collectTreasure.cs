/*
 * Moves a pickup along z at ct.dur, or at ct.kos-2 when annen.cl is 13, and hides it when it
 * touches collectshutter, engel or oyuncu; touching oyuncu also passes ismi to annen.ganimetart.
 */
using UnityEngine;

public class collectTreasure : MonoBehaviour {

	public oyunkontrol annen;
	private Rigidbody kv;
	public string ismi;


	// Use this for initialization
	void Start () 
	{
		kv = GetComponent<Rigidbody>();
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		annen = gameControllerObject.GetComponent<oyunkontrol>();
		Vector3 dogru = new Vector3 (0f, 0f, ct.dur);
		kv.velocity = dogru;
		if (annen.cl==13) {
			dogru = new Vector3 (0f, 0f, ct.kos-2);
			kv.velocity = dogru;
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "collectshutter") {
			gameObject.SetActive (false);
		}
		if (other.tag == "oyuncu") {
			annen.ganimetart (ismi);
			gameObject.SetActive (false);
		}
		if (other.tag == "engel") {
			gameObject.SetActive (false);
		}
	}
}
