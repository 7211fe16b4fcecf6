/*
 * Runs one river level: Start reads the saved level index, finds the game controller, ground,
 * light and river-sound objects by tag, maps the sancak component's ground and colour choices to a
 * material index and a colour index, spawns the opening scenery and then starts dalgalar. dalgalar
 * plays a fixed wave script three times. It uses the float each sancak SB_ call returns as the
 * wait before the next step, and it waits for each D2_KE4 coroutine to finish. Between waves it
 * calls nehcek on the river object. After the last pass it spawns the win zone unless the
 * controller reports the game is over.
 */
using UnityEngine;
using System.Collections;


public class Level41 : MonoBehaviour
{

	/// <summary>
	/// Found by the "nehirci" tag in Start just before the coroutine that calls nehcek on it is
	/// started.
	/// </summary>
	private nehirbagci nb; //nehir seslerinin baþlatýlmasý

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

	//nehrin içinde üstüne denk gelebilecek engel dizisi.
	public GameObject[] dusmanlar;

	//Oyuncunun çarpabileceði engeller
	public GameObject[] engeller;

	//Bu dalgada yaratýlacak ganimetler
	public GameObject ganimet;
	public GameObject yanlar;
	public GameObject buyuk;
	public GameObject Baslangic_terra;
	public GameObject winzone;
	/// <summary>
	/// Saved level index read in Start; it selects this level's entry in the controller's ananinki
	/// array.
	/// </summary>
	public int cl;

	// Use this for initialization
	void Start()
	{
		// PlayerPrefs.GetInt returns 0 when the "cl" key has never been saved, so a fresh install
		// reads entry 0 of ananinki.
		cl = PlayerPrefs.GetInt("cl");
		GameObject AnaObjemiz = GameObject.FindWithTag("GameController");
		annen = AnaObjemiz.GetComponent<oyunkontrol>();
		// Score threshold handed to the controller for this level; Level42 sets 3550 instead.
		annen.skorkiyas = 2900;
		// Only when this level's ananinki entry is 0 does the level fade in from black and spawn
		// the controller's haberci prefab; any other value skips both.
		if (annen.ananinki[cl]==0)
		{
			annen.gamefromblack();
			Instantiate(annen.haberci);
		}
		sancaktut = GetComponent<sancak>();
		zeminkod = sancaktut.zemininitsecimi;
		// Turns the sancak ground choice into an index into scrollBG.materyal, e.g. zemininit.kum
		// gives 5, so materyal[5] becomes the ground material. A value outside these eight cases
		// leaves zkod at its default 0.
		switch (zeminkod)
		{
			case (zemininit.cimen):
				zkod = 0;
				break;
			case (zemininit.cimenaydin):
				zkod = 1;
				break;
			case (zemininit.cimensari):
				zkod = 2;
				break;
			case (zemininit.corak):
				zkod = 3;
				break;
			case (zemininit.kayalik):
				zkod = 4;
				break;
			case (zemininit.kum):
				zkod = 5;
				break;
			case (zemininit.camur):
				zkod = 6;
				break;
			case (zemininit.kar):
				zkod = 7;
				break;
		}
		GameObject AnaObjemiz2 = GameObject.FindWithTag("zemin");
		scrollBGtut = AnaObjemiz2.GetComponent<scrollBG>();
		// sharedMaterial swaps the material asset itself, so every renderer sharing it sees the
		// change, not just this one.
		scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

		renkkod = sancaktut.renkinitsecimi;
		// Same mapping for the light colour: renkinit.beyaz gives rkod 3, which is passed to
		// gunes.rendupdate below; unmatched values leave rkod at 0.
		switch (renkkod)
		{
			case (renkinit.kirmizi):
				rkod = 0;
				break;
			case (renkinit.mavi):
				rkod = 1;
				break;
			case (renkinit.yesil):
				rkod = 2;
				break;
			case (renkinit.beyaz):
				rkod = 3;
				break;
			case (renkinit.kahve):
				rkod = 4;
				break;
		}

		GameObject AnaObjemiz3 = GameObject.FindWithTag("isik");
		gunestut = AnaObjemiz3.GetComponent<gunes>();
		gunestut.rendupdate(rkod);
		Instantiate(buyuk);
		Instantiate(yanlar);
		GameObject AnaObjemiz4 = GameObject.FindWithTag("nehirci");
		nb = AnaObjemiz4.GetComponent<nehirbagci>();
		Instantiate(Baslangic_terra);
		// Started last so that annen, sancaktut, nb and the scenery are all set before the first
		// wave.
		StartCoroutine(dalgalar());
	}
	IEnumerator dalgalar()
	{
		//Engele özel Vector3 pozisyon - Quaternion rotasyon yaratýyoruz.
		Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
		Quaternion rotasyon = Quaternion.identity;

		// Three identical passes; only the first one (j == 0) can drop loot.
		for (int j = 0; j < 3; j++)
		{
			// Each SB_ call runs at once and its float result becomes the wait before the next
			// step; the engeller argument is picked at random from the whole array on every call.
			yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
			yield return new WaitForSeconds(0.2f);
			// Each nehcek call is bracketed by a 0.2 s lead-in and a 1.2 s pause, so one such step
			// adds 1.4 s on top of the preceding spawner delay.
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));
			yield return new WaitForSeconds(0.6f);
			yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));
			//ganimet
			if (annen.kalanganimet > 0 && j == 0)
			{
				// Loot appears only while the controller still has kalanganimet left and only on
				// the first pass, at x = 1 and z = 54, followed by an extra 0.5 s wait.
				pozisyon.x = 1f;
				Instantiate(ganimet, pozisyon, rotasyon);
				yield return new WaitForSeconds(0.5f);
			}
			// D2_KE4 is a coroutine, so yield return StartCoroutine waits for it to finish instead
			// of using a returned delay. Its fixed engeller indices need at least five entries in
			// the array.
			yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], dusmanlar[0], dusmanlar[2]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[1], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[4]));
			//ganimet
			if (annen.kalanganimet > 0 && j == 0)
			{
				pozisyon.x = 1f;
				Instantiate(ganimet, pozisyon, rotasyon);
				yield return new WaitForSeconds(0.5f);
			}
			yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);
			yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
			yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
			yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[1], dusmanlar[2], engeller[4], engeller[0], engeller[1], engeller[3]));
			yield return new WaitForSeconds(0.2f);
			nb.nehcek();
			yield return new WaitForSeconds(1.2f);


		}
		// Reached after all three passes; no win zone is spawned if the controller flagged the
		// game as over in the meantime.
		if (!annen.oyunbitti)
		{
			Instantiate(winzone);
		}
	}
}
