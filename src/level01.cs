/*
 * Sets up and runs one level as two coroutines. Start reads the level index, configures the shared
 * controller, ground material and light colour, then starts dalgalar and terra. terra spawns side
 * pieces endlessly. dalgalar runs a fixed sequence: it waits for whole sancak coroutines to
 * finish, waits for the times returned by sancak pattern methods, and places obstacles and pickups
 * between them. It ends by spawning the win zone. winzonegel is the only state the two coroutines
 * share.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level01 : MonoBehaviour {

	public oyunkontrol annen;
	public sancak sancaktut;

	zemininit zeminkod;
	renkinit renkkod;
	int zkod;
	int rkod;



	public scrollBG scrollBGtut;
	public gunes gunestut;


	/// <summary>
	/// terra uses this field's y 0 and z 54, and dalgalar declares its own local of the same name.
	/// </summary>
	Vector3 pozisyondeger = new Vector3(-4f,0f,54f);

	/// <summary>
	/// The indices used directly need two enemies, four obstacles and two pickups.
	/// </summary>
	public GameObject[] dusmanlar;
	public GameObject[] engeller;
	public GameObject[] ganimet;
	public GameObject[] yanlar;
	public GameObject Baslangic_terra;
	public GameObject winzone;
	/// <summary>
	/// Read from PlayerPrefs in Start. It selects this level's entries in the controller's tutorial
	/// arrays.
	/// </summary>
	public int cl;

	bool winzonegel;

	// Use this for initialization
	void Start () {

		cl = PlayerPrefs.GetInt("cl");
		GameObject oyunkontrol = GameObject.FindWithTag ("GameController");
		annen = oyunkontrol.GetComponent<oyunkontrol> ();
		// Per-level value written into the shared controller.
		annen.skorkiyas = 180;

		// Assigned before the coroutines start, since dalgalar hands work to it.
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



	/// <summary>
	/// Same spawner as in level00. Because z starts at 54 on each pass, the four pieces land at z
	/// 54, then 54 or 53, then that z again, then as low as 52.
	/// </summary>
	IEnumerator terra(){

		Vector3 pok = new Vector3 (Random.Range (-10f, -6f), pozisyondeger.y, pozisyondeger.z);
		Quaternion rok = Quaternion.identity;


		while (true) {
			pok.z = pozisyondeger.z;

			GameObject yanal = yanlar [Random.Range (0, yanlar.Length)];

			if (!winzonegel) {
				pok.x = Random.Range (-10f, -6f);
			} else {
				pok.x = Random.Range (-11f, -9f);
			}



			Instantiate (yanal, pok, rok);

			pok.x = pok.x - 2f;
			pok.z = pok.z - (Random.Range (0, 2));
			Instantiate (yanal, pok, rok);

			yanal = yanlar [Random.Range (0, yanlar.Length)];
			if (!winzonegel) {
				pok.x = Random.Range (6f, 12f);

			} else {
				pok.x = Random.Range (9.5f, 13.5f);

			}
			Instantiate (yanal, pok, rok);

			pok.x = pok.x + 2f;
			pok.z = pok.z - (Random.Range (0, 2));
			Instantiate (yanal, pok, rok);

			yield return new WaitForSeconds (0.2f);

		}





	}




	IEnumerator dalgalar(){



		// Tutorial step for the index read from PlayerPrefs. It runs only while that level's
		// ananinki entry is 0 and its tutinki count is above 0, and it uses up one count after 1.5
		// s.
		if (annen.ananinki[cl] == 0 &&  annen.tutinki[cl] >0)
		{
			annen.gamefromblack ();

			Instantiate (annen.haberci);

			yield return new WaitForSeconds (1.5f);

			annen.tutinki [cl]--;
		}




		Vector3 pozisyondeger = new Vector3(Random.Range(-4f,4f) , 0f ,54f);
		Quaternion rotasyondeger = Quaternion.identity;

		yield return new WaitForSeconds (0.4f);

		// yield return StartCoroutine holds dalgalar until the D2_KE4 coroutine has finished. The
		// SB_ calls further down instead return a float that becomes the wait.
		yield return StartCoroutine (sancaktut.D2_KE4(4, 1 , dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

		yield return new WaitForSeconds (0.2f);

		pozisyondeger.x = -2f;
		// ganimet[1] spawns with no check, while every ganimet[0] below is guarded by
		// kalanganimet.
		Instantiate (ganimet[1], pozisyondeger, rotasyondeger);


		yield return new WaitForSeconds (0.4f);



		yield return StartCoroutine (sancaktut.D2_KE4(4, 1 , dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
		yield return new WaitForSeconds (0.4f);

		pozisyondeger.x = 1f;
		Instantiate (engeller[0], pozisyondeger, rotasyondeger);

		yield return new WaitForSeconds (2f);



		// The pickup reuses x 1 from the obstacle placed 2 s earlier.
		if (annen.kalanganimet > 0) {
			Instantiate (ganimet[0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.2f);

		}

		 




		//-------------------------------------------------------Norma
		yield return new WaitForSeconds (sancaktut.SB_F_2(1, dusmanlar[0] , dusmanlar[1]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_B_L(dusmanlar[0] , dusmanlar[1] , dusmanlar[0]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_B_R(dusmanlar[0] , dusmanlar[1] ,dusmanlar[0]));
		yield return new WaitForSeconds (0.2f);



		//--------------------------------------------------------2 Düşman Engel Arayı
		yield return StartCoroutine (sancaktut.D2_KE4(4, 1 , dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
		yield return new WaitForSeconds (2f);

		pozisyondeger.x = -1f;
		Instantiate (engeller[0], pozisyondeger, rotasyondeger);
		yield return new WaitForSeconds (0.8f);

		if (annen.kalanganimet > 0) {
			Instantiate (ganimet[0], pozisyondeger, rotasyondeger);
		}

		//--------------------------------------------------Trio a ve d2
		yield return new WaitForSeconds (sancaktut.SB_D2(1, dusmanlar[0] , dusmanlar[1],engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_A(1, dusmanlar[0] , dusmanlar[1],engeller[Random.Range(0,engeller.Length)]));

		yield return new WaitForSeconds (0.2f);



		//---------------------------------------------------------2 Düşman Engel Arayı


		yield return StartCoroutine (sancaktut.D2_KE4(4, 1 , dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

		// Raised after the last segment finishes, so terra widens its ranges 2 s before the win
		// zone.
		winzonegel = true;


		yield return new WaitForSeconds (2f);

		if (annen.oyunbitti == false) {
			Instantiate (winzone);

		}


	}




}
