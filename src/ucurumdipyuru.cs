/*
 * Moves its body at a constant velocity of -0.25 in y and -2 in z. On leaving a "collectshutter"
 * trigger, it teleports back to a fixed position, hiding and reshowing every model in modeller
 * around the move.
 */
using UnityEngine;
public class ucurumdipyuru : MonoBehaviour {
	private Rigidbody kv;

	public GameObject[] modeller;

	private int x;
	// Use this for initialization
	void Start () {
		kv = GetComponent<Rigidbody> ();
		Vector3 movement = new Vector3 (0, -0.25f, -2f);
		kv.velocity = movement;
		x = modeller.Length;
	}
	void OnTriggerExit(Collider other){

		if (other.tag == "collectshutter") {
			// Both loops run in the same call and use the length cached in Start, so every model
			// ends active whatever its state before.
			for (int i = 0; i < x; i++) {
				modeller[i].SetActive (false);
			}
			kv.position = new Vector3(-54.3f, -8.78f, 105f);
			for (int i = 0; i < x; i++) {
				modeller[i].SetActive (true);
			}
		}
	}
}
