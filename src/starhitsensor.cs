/*
 * Each collider tagged ok that enters this trigger is destroyed and lowers kalanyildiz on the
 * oyunkontrol found at start by one, then yildizfinitle runs.
 */
using UnityEngine;
using System.Collections;

public class starhitsensor : MonoBehaviour {

	private Rigidbody kv;

	public GameObject okyeefekt;

	public oyunkontrol annen;

	void Start () {
		okyeefekt.SetActive(false);
		GameObject katman1 = GameObject.FindWithTag("GameController");
		annen = katman1.GetComponent<oyunkontrol>();
	}

	void Update () {
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "ok") {
			Destroy(other.gameObject);

			annen.kalanyildiz --;

			StartCoroutine (yildizfinitle());
		}
	}

	/// <summary>
	/// Shows the effect and waits 0.5 s. Over about 3 s it then takes 3 off each scale axis in 60
	/// steps, and finally destroys the object.
	/// </summary>
	IEnumerator yildizfinitle(){
		okyeefekt.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		for (int x = 0; x < 60; x++) {
			gameObject.transform.localScale -= new Vector3(0.05f,0.05f,0.05f);
			yield return new WaitForSeconds (0.05f);
		}
		Destroy (gameObject);
	}
}
