/*
 * Runs a river level much like Level41 but without the river-sound object. Start sets up the
 * controller, the ground material and the light colour from the sancak choices, spawns buyuk[0],
 * the side scenery and the start terrain, then starts dalgalar. dalgalar first shows the intro if
 * this level's counters allow it, then plays a fixed wave script twice, mixing sancak spawners
 * with buyuk[1] to buyuk[3] placed at fixed x positions along z = 54. Spawner return values and
 * explicit pauses set the pacing; D2_KE4 and D4_KE7 are awaited as coroutines. After both passes
 * and 1.8 s it spawns the win zone unless the game is over.
 */
using UnityEngine;
using System.Collections;

public class Level42 : MonoBehaviour {

	//dalgalara özel deðiþkenleri barýndýran sancak script'ine bir instance yolla
	public oyunkontrol annen;
	public sancak sancaktut;

	//Yer, renk, isik enum type'larý alttaki 3 deðiþkene enum'u idame ettiriyor.
	private zemininit zeminkod;
	private renkinit renkkod;

	//alttaki de 2'si ilgili enum olayýlarýnýn int'e dönüþtürülmesi.
	//scrollbg script'i 7. Level'dan beri yer dokularýný set etme,
	//isik ise þu an sadece renk set etmeye yarar.
	private int zkod;
	private int rkod;

	//scrollbg-isik instance'larý.
	public scrollBG scrollBGtut;
	public gunes gunestut;

	//Engeller init
	public GameObject[] dusmanlar;

	public GameObject[] engeller;

	//Bu dalgada yaratýlacak ganimetler
	public GameObject ganimet;
	public GameObject yanlar;
	public GameObject[] buyuk;
	public GameObject Baslangic_terra;
	public GameObject winzone;
	/// <summary>
	/// Saved level index from PlayerPrefs; dalgalar uses it to index both ananinki and tutinki.
	/// </summary>
	public int cl;

	// Use this for initialization
	void Start () 
	{
		cl = PlayerPrefs.GetInt("cl");
		GameObject AnaObjemiz = GameObject.FindWithTag ("GameController");
		annen = AnaObjemiz.GetComponent<oyunkontrol> ();
		annen.skorkiyas = 3550;
		sancaktut = GetComponent<sancak> ();
		zeminkod = sancaktut.zemininitsecimi;
		// Same ground mapping as Level41: kum gives 5, kar gives 7; unmatched values keep zkod at
		// 0.
		switch (zeminkod)
		{
		case(zemininit.cimen):
			zkod = 0;
			break;
		case(zemininit.cimenaydin):
			zkod = 1;
			break;
		case(zemininit.cimensari):
			zkod = 2;
			break;
		case(zemininit.corak):
			zkod = 3;
			break;
		case(zemininit.kayalik):
			zkod = 4;
			break;
		case(zemininit.kum):
			zkod = 5;
			break;
		case(zemininit.camur):
			zkod = 6;
			break;
		case(zemininit.kar):
			zkod = 7;
			break;
		}
		GameObject AnaObjemiz2 = GameObject.FindWithTag ("zemin");
		scrollBGtut = AnaObjemiz2.GetComponent<scrollBG>();
		scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal [zkod];

		renkkod = sancaktut.renkinitsecimi;
		switch (renkkod)
		{
		case(renkinit.kirmizi):
			rkod = 0;
			break;
		case(renkinit.mavi):
			rkod = 1;
			break;
		case(renkinit.yesil):
			rkod = 2;
			break;
		case(renkinit.beyaz):
			rkod = 3;
			break;
		case(renkinit.kahve):
			rkod = 4;
			break;
		}

		GameObject AnaObjemiz3 = GameObject.FindWithTag ("isik");
		gunestut = AnaObjemiz3.GetComponent<gunes>();
		gunestut.rendupdate (rkod);
		// Only buyuk[0] is placed at Start, without a position; indices 1 to 3 are placed during
		// the waves, so the array needs at least four entries.
		Instantiate (buyuk[0]);
		Instantiate (yanlar);
		Instantiate (Baslangic_terra);
		StartCoroutine (dalgalar ());
	}
	IEnumerator dalgalar()
	{
		//Engele özel Vector3 pozisyon - Quaternion rotasyon yaratýyoruz.
		Vector3 pozisyon = new Vector3(Random.Range(-4.0f,4.0f),0,54);
		Quaternion rotasyon = Quaternion.identity;


		//tutorial
		if (annen.ananinki[cl]==0 && annen.tutinki[cl]>0)
		{
			// The intro runs only if ananinki for this level is 0 and tutinki is still positive;
			// the 2.5 s wait holds the first wave back while it plays.
			annen.gamefromblack();
			Instantiate(annen.haberci);
			yield return new WaitForSeconds(2.5f);
			// Decrementing after each showing makes the intro stop once tutinki reaches 0, e.g.
			// with tutinki at 2 and ananinki still 0 it plays on two runs, then stops.
			annen.tutinki[cl]--;
		}


		// Two passes of the same script; only the first one (i == 0) can drop loot.
		for (int i = 0; i < 2;i++)
		{
			//ana penaltý - 2 top
			yield return new WaitForSeconds(sancaktut.SB_E_L(2,
				dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
			// pozisyon is shared by every spawn in the pass, so each Instantiate sets x first
			// while y stays 0 and z stays 54.
			pozisyon.x = 0f;
			Instantiate(buyuk[3], pozisyon, rotasyon);
			yield return new WaitForSeconds(1.5f);
			//etkinlik sonu
			//lejyoner
			yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1],
				dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
			pozisyon.x = 3f;
			Instantiate(buyuk[2], pozisyon, rotasyon);
			yield return new WaitForSeconds(1.5f);
			//kaya kazýklar
			yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1],
				dusmanlar[2], dusmanlar[2],
				engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[6]));
			// Spawned right after D4_KE7 finishes; D4_KE7 is handed engeller[0] to engeller[6], so
			// that array needs seven entries.
			pozisyon.x = -1f;
			Instantiate(buyuk[1], pozisyon, rotasyon);
			//ganimet
			if (annen.kalanganimet > 0 && i == 0)
			{
				// Loot comes only on the first pass and only while kalanganimet is above 0; x is
				// set here and set again before the next buyuk spawn.
				pozisyon.x = 3f;
				Instantiate(ganimet, pozisyon, rotasyon);
				yield return new WaitForSeconds(0.5f);
			}
			// This 4 s gap follows whether or not loot was spawned.
			yield return new WaitForSeconds(4f);
			yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0],
				dusmanlar[1], dusmanlar[2]));
			//lejyoner
			pozisyon.x = -4f;
			Instantiate(buyuk[2], pozisyon, rotasyon);
			yield return new WaitForSeconds(2f);
			yield return new WaitForSeconds(sancaktut.SB_F_2(1,
				engeller[Random.Range(0, engeller.Length)],
				engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(sancaktut.SB_A(2,
				dusmanlar[2], dusmanlar[2],
				engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(sancaktut.SB_A(2,
				dusmanlar[2], dusmanlar[2],
				engeller[Random.Range(0, engeller.Length)]));
			//ganimet
			if (annen.kalanganimet > 0 && i == 0)
			{
				pozisyon.x = -3f;
				Instantiate(ganimet, pozisyon, rotasyon);
				yield return new WaitForSeconds(0.5f);
			}
			pozisyon.x = 3f;
			Instantiate(buyuk[1], pozisyon, rotasyon);
			yield return new WaitForSeconds(2f);
			// Awaited coroutine; it takes engeller indices 0, 1, 4 and 5.
			yield return StartCoroutine(sancaktut.D2_KE4(3, 2,
				dusmanlar[1], dusmanlar[2],
				engeller[0], engeller[1], engeller[4], engeller[5]));
			yield return new WaitForSeconds(sancaktut.SB_D1(2,
				dusmanlar[2], dusmanlar[2],
				engeller[Random.Range(0, engeller.Length)]));
			pozisyon.x = -4f;
			Instantiate(buyuk[2], pozisyon, rotasyon);
			yield return new WaitForSeconds(3f);
			yield return new WaitForSeconds(sancaktut.SB_E_R(2,
				dusmanlar[0], dusmanlar[2],
				engeller[Random.Range(0, engeller.Length)]));
			pozisyon.x = 0f;
			Instantiate(buyuk[1], pozisyon, rotasyon);
			yield return new WaitForSeconds(3f);
			yield return StartCoroutine(sancaktut.D2_KE4(3, 2,
				dusmanlar[1], dusmanlar[2],
				engeller[0], engeller[2], engeller[3], engeller[6]));
			pozisyon.x = 0f;
			Instantiate(buyuk[3], pozisyon, rotasyon);
			yield return new WaitForSeconds(1.8f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1],
				dusmanlar[2]));
			yield return new WaitForSeconds(0.5f);
		}
		// An extra 1.8 s after the last pass before the win zone check.
		yield return new WaitForSeconds(1.8f);
		// No win zone is spawned if the controller has marked the game as over.
		if (!annen.oyunbitti)
		{
			Instantiate(winzone);
		}
	}
}
