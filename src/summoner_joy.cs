/*
 * Every 6 seconds, until oyunbitti is set, this rolls a number from 0 to 999 and activates one
 * object from nine fixed slots at z 55, chosen by value tier.
 */
using UnityEngine;
using System.Collections;

public class summoner_joy : MonoBehaviour {

	public GameObject[] allcols = new GameObject[9];

	private enum Value{cheap,midrange,expensive};

	public oyunkontrol annen;

	void Start (){

		GameObject katman1 = GameObject.FindWithTag ("GameController");
		annen = katman1.GetComponent<oyunkontrol> ();


		int a = PlayerPrefs.GetInt ("cl");

		// Seeds Unity's random generator from the system tick count.
		Random.InitState (System.Environment.TickCount);

		StartCoroutine (Cycler());
	}
	IEnumerator Cycler(){
		while(true){
			if(annen.oyunbitti){
				break;
			}
			pullcollectible();
			yield return new WaitForSeconds (6f);
		}
	}
	void pullcollectible(){

		int a = Random.Range (0, 1000);

		// Rolls below 100 pick the expensive tier (slots 0 to 3), rolls from 100 to 499 pick
		// midrange (slots 4 to 7), and rolls of 600 and up pick slot 8.
		if (a < 100) {
			summon (Value.expensive);
		}
		if (a >= 100 && a < 500) {
			summon (Value.midrange);
		}
		if (a >= 600) {
			summon (Value.cheap);
		}
	}

	void summon(Value x){
		switch(x){

		case Value.expensive:
			int a = Random.Range (0, 4);
			allcols [a].transform.position = new Vector3 (allcols[a].transform.position.x, allcols[a].transform.position.y, 55);
			allcols [a].SetActive (true);
			break;

		case Value.midrange:
			// Redraws until a slot is allowed: 4 and 5 always are, 6 only while zirh is below
			// zirhmax, and 7 only while can is under 50.
			while(true){
				a = Random.Range (4, 8);
				if (a == 7 && annen.can < 50) {
					break;
				}
				if (a == 6 && annen.zirh < annen.zirhmax) {
					break;
				}
				if (a >= 4 && a <= 5) {
					break;
				}
			}
			allcols [a].transform.position = new Vector3 (allcols[a].transform.position.x, allcols[a].transform.position.y, 55);
			allcols [a].SetActive (true);
			break;

		case Value.cheap:
			allcols [8].transform.position = new Vector3 (allcols[7].transform.position.x, allcols[7].transform.position.y, 55);
			allcols [8].SetActive (true);
			break;
		}
	}
}
