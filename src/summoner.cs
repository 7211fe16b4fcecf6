/*
 * Every 2.5 seconds, until oyunkontrol.oyunbitti is set, this takes five inactive objects from a
 * pool of 30, lays them out in one of four random patterns and activates them. pullcollectible
 * fills actvcols and choosepattern fills poz. activatepattern then places each actvcols entry at
 * the matching poz.
 */
using UnityEngine;
using System.Collections;

public class summoner : MonoBehaviour {

	/// <summary>
	/// pullcollectible reads all thirty slots by index, so every slot must be assigned.
	/// </summary>
	public GameObject[] allcols = new GameObject[30];

	public GameObject[] actvcols;
	private Vector2[] poz;

	public oyunkontrol annen;

	void Start (){

		GameObject katman1 = GameObject.FindWithTag ("GameController");
		annen = katman1.GetComponent<oyunkontrol> ();


		int a = PlayerPrefs.GetInt ("cl");
		actvcols = new GameObject[5];
		poz = new Vector2[5];

		StartCoroutine (Cycler());
	}
	IEnumerator Cycler(){
		while(true){
			if(annen.oyunbitti){
				break;
			}
			pullcollectible();
			yield return new WaitForSeconds (2.5f);
		}
	}

	/// <summary>
	/// Wraps round the pool until five inactive items are found, so with fewer than five free one
	/// item can be taken twice; a first pass that finds none free places nothing this cycle.
	/// </summary>
	void pullcollectible(){
		bool dongu = false;
		int a = 0;
		int b = 0;
		while(dongu == false){
			if (allcols [a].activeInHierarchy == false) {
				actvcols [b] = allcols [a];
				b ++;
				if (b == 5) {
					dongu = true;
				}
			}
			a++;
			if (a == 30) {
				if (b == 0) {
					break;
				}
				a = 0;
			}
		}

		if (dongu == true) {
			choosepattern();
		}
	}

	void choosepattern(){
		// The integer Range excludes its top value, so r is 1 to 4; every pattern places the
		// objects at z 45 to 49, one unit apart.
		int r = Random.Range (1,5);
		float q;
		switch (r) {
		case 1:
			q = Random.Range (-3.75f, -1.0f);
			for (int a = 0; a < 5; a++) {
				poz [a] = new Vector2 (q , 45 + a);
			}
			break;
		case 2:
			q = Random.Range (1f, 3.75f);
			for (int a = 0; a < 5; a++) {
				poz [a] = new Vector2 (q, 45 + a);
			}
			break;
		case 3:
			q = Random.Range (-1f, 1f);
			for (int a = 0; a < 5; a++) {
				poz [a] = new Vector2 (q, 45 + a);
			}
			break;
		case 4:
			q = Random.Range (-3.75f, 3.75f);
			for (int a = 0; a < 5; a++) {
				// From q = -3 the x values run -3, -2, -1, 0, 1, moving toward the other side.
				if (q < 0) {
					poz [a] = new Vector2 (q + a, 45 + a);
				}
				if (q > 0) {
					poz [a] = new Vector2 (q - a, 45 + a);
				}
			}	
			break;
		}
		activatepattern ();
	}

	void activatepattern(){
		for (int a = 0; a < 5; a++) {
			actvcols [a].transform.position = new Vector3 (poz [a].x, 0, poz [a].y);
			actvcols [a].SetActive (true);
		}
	}
}
