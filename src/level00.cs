/*
 * Runs one level as two coroutines started from Start. First, Start points the shared game
 * controller at this level, picks the ground material and light colour from the sancak settings,
 * and fades the scene in. agaclar then spawns side pieces every 0.2 s for as long as the object
 * lives. eksiyanedemek plays a fixed timeline of hazard rounds, sancak patterns and pickups, and
 * ends by spawning the win zone. The two coroutines share only the winzonegel flag: once the
 * timeline raises it, agaclar moves its side pieces further out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level00 : MonoBehaviour {
	/// <summary>
	/// Assigned by tag lookup in Start, so any inspector value is replaced. The timeline reads
	/// tutorial counters, remaining pickups and the game-over flag from it.
	/// </summary>
	public oyunkontrol annen;
	public scrollBG scrollBGtut;
	public gunes gunestut;
	public Canvas TutorialCanvas;


	/// <summary>
	/// Only agaclar reads this field, and only its y and z are used for side pieces. eksiyanedemek
	/// declares a local of the same name instead.
	/// </summary>
	public Vector3 pozisyondeger;

	/// <summary>
	/// The rounds use indices 0 to 3 directly, so the array needs at least four prefabs.
	/// </summary>
	public GameObject[] tehlikeler;
	public sancak sancaktut;

	

	zemininit zeminkod;
	renkinit renkkod;
	int zkod;
	int rkod;

	public GameObject winzone;
	/// <summary>
	/// agaclar picks any index on each pass, so this must hold at least one prefab.
	/// </summary>
	public GameObject[] yanlar;
	public GameObject Baslangic_terra;

	/// <summary>
	/// Only index 0 is spawned in this level, and only while the controller reports pickups
	/// remaining.
	/// </summary>
	public GameObject[] ganimet;

	public float bekle;
	public float basbekle;
	Vector3 pok = new Vector3();
	Quaternion rok = new Quaternion();

	Vector3 poksag = new Vector3();
	Vector3 poksol = new Vector3();
	Quaternion roksag = new Quaternion();
	Quaternion roksol = new Quaternion();

	/// <summary>
	/// agaclar checks this on every pass to choose between its normal and its wider x ranges.
	/// </summary>
	bool winzonegel;

	// Use this for initialization
	void Start () {

	

		winzonegel=false;


		int cl = PlayerPrefs.GetInt("cl");
		GameObject oyunkontrol = GameObject.FindWithTag ("GameController");
		annen = oyunkontrol.GetComponent<oyunkontrol> ();
		// Each level writes its own value here when it starts.
		annen.skorkiyas = 160;
		Instantiate (Baslangic_terra);

		// WaitForSeconds runs on scaled time, so resetting the scale makes every delay in both
		// coroutines last its written length.
		Time.timeScale = 1;
		annen.timedostu = true;

		annen.gamefromblack ();


		// Both coroutines start before sancaktut is assigned below. This works because each runs
		// only to its first yield here, and eksiyanedemek reaches its first sancaktut call only
		// after several seconds of waits.
		StartCoroutine (agaclar ());
		StartCoroutine (eksiyanedemek ());


		//Sancaktan gelen zemin - renk cekme işlemi
		sancaktut = GetComponent<sancak> ();

		zeminkod = sancaktut.zemininitsecimi;

		// Turns the chosen ground into an index 0 to 7, in the order of the cases. A value not
		// listed leaves zkod at its default of 0.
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
		// scrollBG.materyal must hold eight entries for the last case. sharedMaterial sets the
		// material shared by every renderer that uses it.
		scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal [zkod];


		renkkod = sancaktut.renkinitsecimi;

		// Same mapping for the light colour, giving 0 to 4. An unlisted value passes index 0 to
		// rendupdate.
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





	}



	/// <summary>
	/// Each pass spawns a left pair and a right pair, then waits 0.2 s, which makes about twenty
	/// pieces a second. The loop has no exit and stops only with the object. The pieces of a pair
	/// are two units apart in x.
	/// </summary>
	IEnumerator agaclar(){

		Vector3 pok = new Vector3 (Random.Range (-10f, -6f), pozisyondeger.y, pozisyondeger.z);
		Quaternion rok = Quaternion.identity;


		while (true) {
			// z is reset on each pass, but the drops within a pass add up. Random.Range(0, 2) on
			// ints gives 0 or 1, so with z 54 the four pieces land at 54, then 54 or 53, then that
			// same z, then as low as 52.
			pok.z = pozisyondeger.z;

			GameObject yanal = yanlar [Random.Range (0, yanlar.Length)];

			if (!winzonegel) {
				// Before winzonegel, left pieces start between x -10 and -6. After it they start
				// between -11 and -9, further from the lane.
				pok.x = Random.Range (-10f, -6f);
			} else {
				pok.x = Random.Range (-11f, -9f);
			}



			Instantiate (yanal, pok, rok);

			pok.x = pok.x - 2f;
			pok.z = pok.z - (Random.Range (0, 2));
			Instantiate (yanal, pok, rok);

			// This is a fresh pick, so the right pair may use a different prefab from the left
			// pair.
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





	/// <summary>
	/// The level is one fixed timeline, and every delay shifts all the spawns after it.
	/// </summary>
	public IEnumerator eksiyanedemek(){
		

		// This local hides the field of the same name, so hazards spawn at y 0 and z 54 with x
		// between -4 and 4.
		Vector3 pozisyondeger = new Vector3(Random.Range(-4f,4f) , 0f ,54f);
		Quaternion rotasyondeger = Quaternion.identity;


		// Tutorial step for index 0. It runs only when ananinki[0] is 0 and tutinki[0] is above 0,
		// and after 1.5 s it uses up one count.
		if (annen.ananinki[0] == 0 &&  annen.tutinki[0] >0)
		{
			annen.gamefromblack ();

			Instantiate (annen.haberci);

			yield return new WaitForSeconds (1.5f);

			annen.tutinki [0]--;
		}



		// This wait runs in both cases, so the first hazard comes 2 s after start, or 3.5 s after
		// if the tutorial step ran.
		yield return new WaitForSeconds (2f);
		

		// Twelve rounds of hazards in the order 0, 0, 1, 0, 0, 3. One round waits 0.3 + 0.4 + 0.3
		// + 0.3 + 0.3 + 0.4 = 2.0 s, so the block takes about 24 s.
		for (int t =0 ; t <12 ; t++) {
			pozisyondeger = new Vector3 (Random.Range (-4f, 4f), 0f, 54f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.4f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [1], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [3], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.4f);

		}


		// Each sancak pattern method is called at once. The float it returns becomes the wait in
		// seconds before the next step.
		yield return new WaitForSeconds (sancaktut.SB_F_2(1, tehlikeler[0] , tehlikeler[0]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_B_L(tehlikeler[0] , tehlikeler[0], tehlikeler[1]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_B_R(tehlikeler[0] , tehlikeler[0], tehlikeler[1]));
		yield return new WaitForSeconds (0.2f);

		// z is still 54 from the last round. The pickup below reuses this same x, 2.2 s later.
		pozisyondeger.x = -2.6f;
		Instantiate (tehlikeler[2], pozisyondeger, rotasyondeger);



		yield return new WaitForSeconds (2.2f);



		// The cheer call and the pickup spawn below both depend on pickups remaining, and no wait
		// comes between the two checks.
		if (annen.kalanganimet > 0) {
			annen.tezahuratci ("ganimetkap");
		}


		if (annen.kalanganimet >0) {
			Instantiate (ganimet [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (1f);



		}
		

		// Four rounds in the same order with slightly longer gaps. One round is 2.1 s, so the
		// block is about 8.4 s.
		for (int t =0 ; t <4 ; t++) {
			pozisyondeger = new Vector3 (Random.Range (-4f, 4f), 0f, 54f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.4f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [1], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.4f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [3], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.4f);

		}


		yield return new WaitForSeconds (sancaktut.SB_F_2(1, tehlikeler[0] , tehlikeler[0]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_B_L(tehlikeler[0] , tehlikeler[0], tehlikeler[1]));
		yield return new WaitForSeconds (0.2f);


		yield return new WaitForSeconds (sancaktut.SB_B_R(tehlikeler[0] , tehlikeler[0], tehlikeler[1]));
		yield return new WaitForSeconds (0.2f);


		// The pickup further down reuses x -1.5, 2.5 s after this hazard.
		pozisyondeger.x = -1.5f;
		Instantiate (tehlikeler[1], pozisyondeger, rotasyondeger);



		yield return new WaitForSeconds (2.5f);





		if (annen.kalanganimet >0) {
			Instantiate (ganimet [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.5f);

		}

		


		// Two rounds of side-by-side pairs. x is drawn from -4 to 0 so the partner, one unit over
		// for tehlikeler[0] or two for tehlikeler[1], stays inside x 2. For example, x -3.5 puts
		// the tehlikeler[1] pair at -3.5 and -1.5. One round is 1.2 s.
		for (int t = 0; t < 2; t++) {
			pozisyondeger = new Vector3 (Random.Range (-4f, 0f), 0f, 54f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			pozisyondeger.x = pozisyondeger.x+1;
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 0f);
			Instantiate (tehlikeler [1], pozisyondeger, rotasyondeger);
			pozisyondeger.x = pozisyondeger.x+2;
			Instantiate (tehlikeler [1], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.3f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.2f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [0], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.2f);
			pozisyondeger.x = Random.Range (-4f, 4f);
			Instantiate (tehlikeler [3], pozisyondeger, rotasyondeger);
			yield return new WaitForSeconds (0.2f);

		}

		// Raised 0.8 s before the win zone, so the side pieces have already moved outward when it
		// arrives.
		winzonegel=true;

		yield return new WaitForSeconds (0.8f);

		// Once the controller reports the game over, no win zone is spawned.
		if (annen.oyunbitti == false) {
			Instantiate (winzone);

		}
		
	}



}
