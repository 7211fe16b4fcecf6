/*
 * Runs a level whose side scenery reacts to flags set by the wave timeline. Start configures the
 * shared controller, ground material and light colour, then starts dalgalar and terra. Three
 * times, dalgalar raises nehirgel and spawns buyukler[0] half a second later. At the end it raises
 * winzonegel and spawns the win zone. On each pass, terra reads both flags to choose between
 * normal spawning, a paused single pair, and end-phase spawning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Level02 : MonoBehaviour {

	public oyunkontrol annen;
	public sancak sancaktut;

	zemininit zeminkod;
	renkinit renkkod;
	int zkod;
	int rkod;



	public scrollBG scrollBGtut;
	public gunes gunestut;


	Vector3 pozisyondeger = new Vector3(-4f,0f,54f);

	public GameObject[] dusmanlar;
	public GameObject[] engeller;
	public GameObject[] ganimet;
	public GameObject[] buyukler;
	public GameObject[] yanlar;
	public GameObject Baslangic_terra;
	public GameObject winzone;
	public int cl;

	bool winzonegel;
	/// <summary>
	/// Raised by dalgalar. terra handles it once and then clears it.
	/// </summary>
	bool nehirgel;

	// Use this for initialization
	void Start () {

		cl = PlayerPrefs.GetInt("cl");
		GameObject oyunkontrol = GameObject.FindWithTag ("GameController");
		annen = oyunkontrol.GetComponent<oyunkontrol> ();
		annen.skorkiyas = 190;

		sancaktut = GetComponent<sancak> ();

		zeminkod = sancaktut.zemininitsecimi;

		switch (zeminkod) 
		{

		case zemininit.cimen:
			zkod = 0;
			break;

		case zemininit.cimenaydin:
			zkod = 1;
			break;

		case zemininit.cimensari:
			zkod = 2;
			break;

		case zemininit.corak:
			zkod = 3;
			break;


		case zemininit.kayalik:
			zkod = 4;
			break;


		case zemininit.kum:
			zkod = 5;
			break;


		case zemininit.camur:
			zkod = 6;
			break;


		case zemininit.kar:
			zkod = 7;
			break;


		}

		GameObject zemin = GameObject.FindWithTag ("zemin");
		scrollBGtut = zemin.GetComponent<scrollBG> ();
		scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal [zkod];


		renkkod = sancaktut.renkinitsecimi;

		switch (renkkod) {

		case renkinit.kirmizi:
			rkod = 0;
			break;

		case renkinit.mavi:
			rkod = 1;
			break;

		case renkinit.yesil:
			rkod = 2;
			break;

		case renkinit.beyaz:
			rkod = 3;
			break;

		case renkinit.kahve:
			rkod = 4;
			break;
		}

		GameObject gun = GameObject.FindWithTag ("isik");
		gunestut = gun.GetComponent<gunes> ();
		gunestut.rendupdate (rkod);

		Instantiate (Baslangic_terra);
		StartCoroutine (dalgalar());
		StartCoroutine (terra());





	}



	IEnumerator terra(){

		// Only x changes in the loop, so every side piece sits at z 54.
		Vector3 pok = new Vector3 (Random.Range (-10f, -6f), pozisyondeger.y, pozisyondeger.z);
		Quaternion rok = Quaternion.identity;

		// This is cleared for good once winzonegel is seen, unless a later nehirgel pass sets it
		// again.
		bool normalgel = true;

		// These resets run during Start, after dalgalar has already suspended at a yield that
		// comes before any flag is set, so they never overwrite a raised flag.
		winzonegel = false;
		nehirgel= false;

		while (true) {


			GameObject yanal;

			// End phase: one prefab from indices 0 to 3 is placed on both sides at the wide
			// ranges, with a longer 0.8 s gap.
			if (winzonegel == true) {
				normalgel = false;

				yanal = yanlar [Random.Range (0, 4)];
				pok.x = Random.Range (-11f, -9f);
				Instantiate (yanal, pok, rok);

				pok.x = Random.Range (9.5f, 13.5f);
				Instantiate (yanal, pok, rok);

				yield return new WaitForSeconds (0.8f);

			}


			// Waits 1 s, then places one prefab from indices 0 to 2 on each side at wider ranges.
			// It then clears the flag and turns normal spawning back on.
			if (nehirgel == true) {

				yield return new WaitForSeconds (1f);

				yanal = yanlar [Random.Range (0, 3)];
				pok.x = Random.Range (-11f, -7f);
				Instantiate (yanal, pok, rok);

				pok.x = Random.Range (7.5f, 13.5f);
				Instantiate (yanal, pok, rok);

				yield return new WaitForSeconds (0.2f);

				nehirgel = false;
				normalgel = true;
			
			}


			// Three pieces per pass. One goes near on the left. A second pick is used both far
			// left, at -13 to -11, and on the right, at 6 to 12.
			if (normalgel == true) {
				
				pok.x = Random.Range (-10f, -6f);

				// With ints, Random.Range(0, 4) gives 0 to 3, so yanlar needs at least four
				// prefabs.
				yanal = yanlar [Random.Range (0, 4)];
				Instantiate (yanal, pok, rok);

				pok.x = Random.Range (-13f, -11f);
				yanal = yanlar [Random.Range (0, 4)];
				Instantiate (yanal, pok, rok);

				pok.x = Random.Range (6f, 12f);
				Instantiate (yanal, pok, rok);

				yield return new WaitForSeconds (0.2f);
			}



		}


	}




	IEnumerator dalgalar(){

		if (annen.ananinki[cl] == 0 &&  annen.tutinki[cl] >0)
		{
			annen.gamefromblack ();

			Instantiate (annen.haberci);

			// Same tutorial step as the other levels, with a 1.9 s wait before the count is used
			// up.
			yield return new WaitForSeconds (1.9f);

			annen.tutinki [cl]--;
		}

		Vector3 pozisyondeger = new Vector3(Random.Range(-4f,4f) , 0f ,54f);
		Quaternion rotasyondeger = Quaternion.identity;


		// Passes dusmanlar[0] for both enemy slots, so this level needs only one enemy prefab.
		yield return StartCoroutine (sancaktut.D2_KE4(3, 1 , dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));

		yield return new WaitForSeconds (0.2f);

		pozisyondeger.x = 2f;
		Instantiate (ganimet[1], pozisyondeger, rotasyondeger);


		yield return new WaitForSeconds (0.2f);


		// Raising nehirgel 0.5 s before buyukler[0] means terra stops its side pieces for 1 s
		// around that spawn.
		nehirgel = true;
		yield return new WaitForSeconds (0.5f);
		// No position is given, so it appears at the prefab's own placement.
		Instantiate (buyukler [0]);

		yield return new WaitForSeconds (0.7f);

		yield return new WaitForSeconds (sancaktut.SB_A(1, dusmanlar[0] , dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));

		yield return new WaitForSeconds (0.2f);


		yield return StartCoroutine (sancaktut.D2_KE4(1, 1 , dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));
		yield return new WaitForSeconds (0.2f);

		nehirgel = true;
		yield return new WaitForSeconds (0.5f);
		Instantiate (buyukler [0]);

		yield return new WaitForSeconds (0.8f);

		yield return new WaitForSeconds (sancaktut.SB_D1(2, dusmanlar[0] , dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_A(1, dusmanlar[0] , dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));

		yield return new WaitForSeconds (0.2f);

		yield return StartCoroutine (sancaktut.D2_KE4(2, 1 , dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));

		//----------ikinci kısım

		pozisyondeger.x = -2.5f;
		// x is set to -2.5 just before this, and z stays 54 from the local's start.
		if (annen.kalanganimet > 0) {
			Instantiate (ganimet[0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.4f);

		}

		yield return StartCoroutine (sancaktut.D2_KE4(2, 1 , dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));
		yield return new WaitForSeconds (0.2f);

		pozisyondeger.x = -2f;
		nehirgel = true;
		yield return new WaitForSeconds (0.5f);
		Instantiate (buyukler [0]);

		yield return new WaitForSeconds (0.8f);


		if (annen.kalanganimet > 0) {
			Instantiate (ganimet[0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.5f);

		}



		yield return new WaitForSeconds (sancaktut.SB_D2(1, dusmanlar[0] , dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_A(1, dusmanlar[0] , dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));

		yield return new WaitForSeconds (0.2f);

		yield return StartCoroutine (sancaktut.D2_KE4(2, 1 , dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));



		yield return new WaitForSeconds (sancaktut.SB_A(1, dusmanlar[0] , dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));



		// No wait follows, so terra's end phase and the win zone begin together.
		winzonegel = true;

		if (annen.oyunbitti == false) {
			Instantiate (winzone);

		}


	}




}
