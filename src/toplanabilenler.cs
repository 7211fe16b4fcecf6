/*
 * Sets a z velocity of ct.dur at start. When a collider tagged "oyuncu" enters, it reports ismi to
 * the oyunkontrol's ganimetart and destroys its own object.
 */
using UnityEngine;

public class toplanabilenler : MonoBehaviour {
	public string ismi;
	public oyunkontrol annen;
	private Rigidbody kv;

	void Start ()
	{
		kv = GetComponent<Rigidbody> ();
		GameObject ge = GameObject.FindWithTag ("GameController");
		annen = ge.GetComponent<oyunkontrol>();
		Vector3 movement = new Vector3 (0, 0, ct.dur);
		kv.velocity = movement;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "oyuncu")
		{
			annen.ganimetart(ismi);
			Destroy(this.gameObject);

		}

	}
}
