/*
 * Moves a bonus pickup along z at the same speeds as collectTreasure. Touching oyuncu plays a
 * sound and the particle burst, calls collectup, and hides the object a second later.
 * collectshutter or engel hide it at once.
 */
using UnityEngine;
using System.Collections;

public class collectcont : MonoBehaviour {

	private Rigidbody kv;
	public GameObject daymnd,expltn;
	public ParticleSystem partici;
	public oyunkontrol annen;

	// Use this for initialization
	void Start () {
		Vector3 dogru = new Vector3 (0f, 0f, ct.dur);
		kv = GetComponent<Rigidbody>();
		kv.velocity = dogru;

		partici = expltn.GetComponent<ParticleSystem>();
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		annen = gameControllerObject.GetComponent<oyunkontrol>();
		if (annen.cl==13) {
			dogru = new Vector3 (0f, 0f, ct.kos-2);
			kv.velocity = dogru;
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "collectshutter") {
			daymnd.SetActive (true);
			gameObject.SetActive (false);

		}
		if (other.tag == "oyuncu") {
			StartCoroutine (shck());
		}
		if (other.tag == "engel") {

			daymnd.SetActive (true);
			gameObject.SetActive (false);
		}

	}

	/// <summary>
	/// daymnd is hidden during the burst and shown again just before the object deactivates, and
	/// OnEnable shows it as well, so it is visible whenever the object becomes active again.
	/// </summary>
	IEnumerator shck(){
		SoundManager.instance.PlayRndSFX (annen.smallBonus);
		daymnd.SetActive (false);
		partici.Play ();
		annen.collectup ();
		yield return new WaitForSeconds (1f);
		daymnd.SetActive (true);
		gameObject.SetActive (false);

	}


	void OnEnable () {
		daymnd.SetActive (true);

	}


}
