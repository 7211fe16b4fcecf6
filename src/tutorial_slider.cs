/*
 * Half a second after Start, hides tiklatma and shows arkaplan. getir then replaces baslik with
 * get1 and steps from get1 to get4, one per call.
 */
using UnityEngine;
using System.Collections;

public class tutorial_slider : MonoBehaviour {

	public GameObject tiklatma;
	public GameObject arkaplan;
	public GameObject get1;
	public GameObject get2;
	public GameObject get3;
	public GameObject get4;
	public GameObject baslik;

	private int x;

	// Use this for initialization
	void Start () {
		StartCoroutine (baslat ());
	
	}
	IEnumerator baslat(){

		yield return new WaitForSeconds (0.5f);
		tiklatma.SetActive (false);
		arkaplan.SetActive (true);
	}

	public void getir()
	{
		// The fifth call deactivates this object, and calls after it match no branch.
		x++;

		if (x == 1) {
			baslik.SetActive(false);
			get1.SetActive (true);
		}
		if (x == 2) {
			get1.SetActive (false);
			get2.SetActive (true);
		}
		if (x == 3) {
			get2.SetActive (false);
			get3.SetActive (true);
		}
		if (x == 4) {
			get3.SetActive (false);
			get4.SetActive (true);
		}
		if (x == 5) {
			gameObject.SetActive (false);
		}
	}
}
