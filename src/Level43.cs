using UnityEngine;
using System.Collections;

/// <summary>
/// Stage script with a 2500 score target and a single pass of waves, plus a second coroutine that
/// keeps the side walls scrolling.
/// </summary>
public class Level43 : MonoBehaviour {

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
	/// <summary>
	/// Only buyukler[0] is spawned in the code shown.
	/// </summary>
	public GameObject[] buyukler; //ilk eleman standart penaltý, 2.si tünel, kalaný yanlar
	public GameObject[] yanlar; //yanýnda oyun alanýyla aralarýnda duvar bulunan yan engeller
	public GameObject winzone;
	public int cl;

	/// <summary>
	/// Only the y of this field is read, as the base for the side-wall position in terra.
	/// </summary>
	Vector3 pozisyondeger = new Vector3(-4, 0, 54);
	bool winzonegel;

	// Use this for initialization
	void Start ()
	{
		cl = PlayerPrefs.GetInt("cl");
		GameObject AnaObjemiz = GameObject.FindWithTag ("GameController");
		annen = AnaObjemiz.GetComponent<oyunkontrol> ();
		annen.skorkiyas = 2500;
		if (annen.ananinki[cl]==0)
		{
		        annen.gamefromblack();
		        Instantiate(annen.haberci);
		}
		sancaktut = GetComponent<sancak> ();
		zeminkod = sancaktut.zemininitsecimi;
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
		// guzelisik is called in this stage only, right after the light colour is set.
		gunestut.guzelisik ();
		Instantiate (buyukler[0]);
		StartCoroutine (dalgalar());
		// Both coroutines run side by side; terra reads winzonegel, which dalgalar sets at the
		// end.
		StartCoroutine (terra());
	}
	/// <summary>
	/// Lays three side-wall segments at z 0, 27 and 54 so the banks are filled from the start, then
	/// keeps spawning new pairs at z 54.
	/// </summary>
	IEnumerator terra()
	{
		//Engele özel Vector3 pozisyon - Quaternion rotasyon yaratýyoruz.
		Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
		Quaternion rok = Quaternion.identity;
		winzonegel = false;


		// yanlar needs at least 7 entries: 0 to 2 for one bank, 3 to 5 for the other, and 6 for
		// the end scenery.
		Instantiate(yanlar[0], pok, rok);
		Instantiate(yanlar[3], pok, rok);
		pok.z = 27f;
		Instantiate(yanlar[1], pok, rok);
		Instantiate(yanlar[4], pok, rok);
		pok.z = 54f;
		Instantiate(yanlar[2], pok, rok);
		Instantiate(yanlar[5], pok, rok);
		yield return new WaitForSeconds(1.6f);

		// This loop never exits, so it runs until the object carrying this script is destroyed or
		// its coroutines are stopped.
		while (true)
		{


			GameObject yanal;
			// Random.Range with int bounds excludes the top value, so (0, 3) picks 0 to 2 and (3,
			// 6) picks 3 to 5, one wall segment for each bank.
			if (!winzonegel)
			{
				pok.z = 54f;
				yanal = yanlar[Random.Range(0, 3)];
				Instantiate(yanal, pok, rok);
				yanal = yanlar[Random.Range(3, 6)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(1.5f);
			}

			// After the finish is reached, the banks change to yanlar[6] spawned at random x on
			// both sides, with no further wall segments.
			if (winzonegel)
			{
				// pok.x is never reset after this, which only matters if winzonegel goes back to
				// false, and the code shown never does that.
				yield return new WaitForSeconds(4f);
				yanal = yanlar[6];
				pok.x = Random.Range(-11f, -9f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(9.5f, 13.5f);
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.8f);
			}
		}
	}
	IEnumerator dalgalar()
	{
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
		Quaternion rotasyon = Quaternion.identity;

	// The first wave waits 1.6 s, the same delay as terra's opening wall segments.
	yield return new	WaitForSeconds(1.6f);
	//penalti
	yield return new WaitForSeconds(sancaktut.SB_C(
	dusmanlar[0], dusmanlar[0]));
	yield return new WaitForSeconds(0.6f);
	//yan - yan zorluydu ya da ne bok oldu acýkcasý
	yield return new WaitForSeconds(sancaktut.SB_A(
	1, engeller[1], engeller[1], engeller[3]));
	yield return new WaitForSeconds(0.6f);
	//tunel 1
	yield return new WaitForSeconds(sancaktut.SB_B_L(
	engeller[Random.Range(0, 3)], engeller[Random.Range(0, 3)],
	engeller[5]));
	yield return new WaitForSeconds(0.6f);
	//yan x1 - kirmizi + kayalik
	yield return StartCoroutine(sancaktut.D2_KE4(
	2, 2, dusmanlar[0], dusmanlar[1],
	engeller[3], engeller[4], engeller[5], engeller[6]));
	//ganimet
	if (annen.kalanganimet > 0)
	{
		pozisyon.x = 0f;
		Instantiate(ganimet, pozisyon, rotasyon);
		yield return new	WaitForSeconds(0.6f);
	}
	//tunel 2
	yield return new WaitForSeconds(sancaktut.SB_F_1(
	3, engeller[2], engeller[0]));
	yield return new WaitForSeconds(0.6f);
	//penalti
	yield return new WaitForSeconds(sancaktut.SB_C(
	dusmanlar[0], dusmanlar[0]));
	yield return new WaitForSeconds(0.6f);
	//arkaca
	yield return new WaitForSeconds(sancaktut.SB_E_X(
	engeller[1], dusmanlar[0], dusmanlar[1]));
	yield return new WaitForSeconds(0.6f);
	//tunel 3
	yield return new WaitForSeconds(sancaktut.SB_F_1(
	3, engeller[2], engeller[0]));
	yield return new WaitForSeconds(0.6f);
	//yan x2 - kayalik + ortada kirmizi
	yield return new WaitForSeconds(sancaktut.SB_E_R(2,
	engeller[6], dusmanlar[0], engeller[4]));
	yield return new WaitForSeconds(0.6f);
	//tunel 4
	yield return new WaitForSeconds(sancaktut.SB_F_2(1,
	engeller[0], engeller[2]));
	yield return new WaitForSeconds(0.6f);
	//yan x3 - kirmizi + sadece olmayacak hucrenin bulunduðu hiçbir uzantinin iþlenmediði hücre alaný
	yield return new WaitForSeconds(sancaktut.SB_E_L(2,
	dusmanlar[1], engeller[1], engeller[Random.Range(0, engeller.Length)]));
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_B_R(
	dusmanlar[0], dusmanlar[0], engeller[5]));
	yield return new WaitForSeconds(0.6f);
	//ganimet
	if (annen.kalanganimet > 0)
	{
		pozisyon.x = 0f;
		Instantiate(ganimet, pozisyon, rotasyon);
		yield return new WaitForSeconds(1f);
	}
	//yan x4 esre ile ayni sey - kirmizi + kayalik
	yield return StartCoroutine(sancaktut.D2_KE4(3, 2,
	dusmanlar[0], dusmanlar[1],
	engeller[3], engeller[4], engeller[5], engeller[6]));
	yield return new WaitForSeconds(sancaktut.SB_E_X(
	engeller[1], dusmanlar[0], dusmanlar[1])); //arkaca
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_A(1,
	engeller[1], engeller[1], engeller[3])); //yan
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_B_L(
	engeller[Random.Range(0, engeller.Length)],
	engeller[6], engeller[6]));
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_F_1(
	3, engeller[2], engeller[2]));
	yield return new WaitForSeconds(0.6f);
	//yan x5 esre ile ayni sey - kirmizi + kayalik
	yield return StartCoroutine(sancaktut.D2_KE4(8, 2,
	dusmanlar[0], dusmanlar[1],
	engeller[3], engeller[4], engeller[5], engeller[6]));
	yield return new WaitForSeconds(sancaktut.SB_E_X(
	engeller[1], dusmanlar[0], dusmanlar[1]));
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_A(1,
	engeller[1], engeller[1], engeller[3]));
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_B_L(
        engeller[Random.Range(0, engeller.Length)], engeller[6], engeller[6]));
	yield return new WaitForSeconds(0.6f);
	yield return new WaitForSeconds(sancaktut.SB_F_1(
	3, engeller[2], engeller[2]));
	yield return new WaitForSeconds(0.6f);
	//penalti
	yield return new WaitForSeconds(sancaktut.SB_C(
	dusmanlar[0], dusmanlar[0]));
	yield return new WaitForSeconds(0.6f);
	//yan - yan zorluydu ya da ne bok oldu acýkcasý
	yield return new WaitForSeconds(sancaktut.SB_A(
	1, engeller[1], engeller[1], engeller[3]));
	yield return new WaitForSeconds(0.6f);
	//tunel 1
	yield return new WaitForSeconds(sancaktut.SB_B_L(
	engeller[Random.Range(0, 3)], engeller[Random.Range(0, 3)],
	engeller[5]));
	yield return new WaitForSeconds(0.6f);
	//yan x5 - tekrarla
	yield return StartCoroutine(sancaktut.D2_KE4(8, 2,
	dusmanlar[0], dusmanlar[1],
	engeller[3], engeller[4], engeller[5], engeller[6]));
	//penalti - son penalti
	yield return new WaitForSeconds(sancaktut.SB_C(
	dusmanlar[0], dusmanlar[0]));
	yield return new WaitForSeconds(0.6f);
	//arkaca - dusman kostuðundan dovmeyi gozeliyor husus
	yield return new WaitForSeconds(sancaktut.SB_E_X(
	engeller[1], dusmanlar[0], dusmanlar[1]));
	yield return new WaitForSeconds(0.6f);
	//tunel 3
	yield return new WaitForSeconds(sancaktut.SB_F_1(
	3, engeller[2], engeller[0]));
	yield return new WaitForSeconds(0.6f);
	//yan x2 - kayalik + ortada kirmizi
	yield return new WaitForSeconds(sancaktut.SB_E_R(2,
	engeller[6], dusmanlar[0], engeller[4]));
	//tunel bitti zuhhhhhhhhhh
	winzonegel = true;
	yield return new WaitForSeconds(1f);

	if (!annen.oyunbitti)
	{
		Instantiate(winzone);
	}
	}
}
