/*
 * Walks through eleven panels, one per call of dukkantutorator, hiding the current hold object and
 * showing the next, and the eleventh call deactivates this object. Start sets hominki[7] on the
 * GameMaster found by the GameController tag as soon as this object starts, before any panel is
 * stepped.
 */
using UnityEngine;

public class tutorial_dukkan : MonoBehaviour {
	
	public GameObject hold1;
	public GameObject hold2;
	public GameObject hold3;
	public GameObject hold4;
	public GameObject hold5;
	public GameObject hold6;
	public GameObject hold7;
	public GameObject hold8;
	public GameObject hold9;
	public GameObject hold10;
	public GameObject hold11;

	private int x;
	public GameMaster annen;
	
	// Use this for initialization
	void Start () {

		GameObject ge = GameObject.FindWithTag ("GameController");
		annen = ge.GetComponent<GameMaster>();
		annen.hominki[7]= true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void dukkantutorator()
	{
		// x starts at 0, so call n hides hold n and shows hold n + 1, starting from hold1. Calls
		// past the eleventh match no branch, and no branch re-enables an earlier panel.
		x++;

		if (x == 1){

			hold1.SetActive (false);
			hold2.SetActive (true);

		}
		if (x == 2) {
			hold2.SetActive (false);
			hold3.SetActive (true);
		}
		if (x == 3) {
			hold3.SetActive (false);
			hold4.SetActive (true);
		}
		if (x == 4) {
			hold4.SetActive (false);
			hold5.SetActive (true);
		}
		if (x == 5) {
			hold5.SetActive (false);
			hold6.SetActive (true);
		}
		if (x == 6) {
			hold6.SetActive (false);
			hold7.SetActive (true);
		}
		if (x == 7) {
			hold7.SetActive (false);
			hold8.SetActive (true);
		}
		if (x == 8) {
			hold8.SetActive (false);
			hold9.SetActive (true);
		}
		if (x ==9) {
			hold9.SetActive (false);
			hold10.SetActive (true);

		}
		if (x == 10) {
			hold10.SetActive (false);
			hold11.SetActive (true);

		}
		if (x == 11) {
			gameObject.SetActive (false);
		}
	}
}
