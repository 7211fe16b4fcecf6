/*
 * Runs a tutorial as panels advanced by oyun_tut_but, with two timed phases in between that spawn
 * gems and then stars until the oyunkontrol reports none left. Start finds the controller, touch
 * screen and level by tag and shows the first panel after 2.5 seconds. While bigswitch is set
 * during those phases, Update watches the touch flag and shows the uyari warning for two seconds
 * when a touch lasts over three seconds. The last step clears tutorialdemi and starts the level's
 * eksiyanedemek coroutine.
 */
using UnityEngine;
using System.Collections;

public class Tutorial_Oyun : MonoBehaviour {
	public GameObject blocker1;
	public GameObject blocker2;
	public GameObject Tutor_1;
	public GameObject Tutor_2;
	public GameObject Tutor_3;
	public GameObject Tutor_4;
	public GameObject Tutor_4_yanci;
	public GameObject Tutor_5;
	public GameObject Tutor_6;
	public GameObject Tutor_7;
	public GameObject Tutor_8;
	public GameObject Tutor_8_yanci;
	public GameObject Tutor_9;
	public GameObject Tutor_10;
	public GameObject Tutor_11;
	public GameObject Tutor_12;
	public GameObject Tutor_13;
	public GameObject Tutor_14;
	public GameObject Tutor_15;
	public Vector3 pozisyondeger;
	public GameObject mucevher;
	public GameObject yildiz;
	public oyunkontrol annen;

	private int x;
	public dokunmatikekran dokunekran;
	public level00 level00tutucu;
	public GameObject uyari;
	//bu alttaki initial time , değer almak değişkenleri.
	float ilkan;
	/// <summary>
	/// ilkan holds Time.time when the current touch began, and svic marks that the touch is being
	/// timed. bigswitch limits this timing to the spawn phases.
	/// </summary>
	bool svic;
	bool bigswitch;


	// Use this for initialization
	void Start () {
		GameObject ge = GameObject.FindWithTag ("GameController");
		annen = ge.GetComponent<oyunkontrol>();
		GameObject anacahan = GameObject.FindWithTag ("anacanvas");
		dokunekran = anacahan.GetComponentInChildren<dokunmatikekran> ();
		uyari.SetActive (false);
		blocker1.SetActive (true);
		StartCoroutine (baslatici ());
		GameObject beba = GameObject.FindWithTag ("Level");
		level00tutucu = beba.GetComponent<level00> ();
	}

	void Update(){
		// Example: a touch begins at t = 10, so ilkan is 10. At t = 13.1 the touch is still held,
		// so the warning starts and svic is cleared. The next frame resets ilkan to 13.1, so
		// another warning can follow about three seconds later.
		if (!svic && dokunekran.touched && bigswitch) {
			ilkan  = Time.time;
			svic = true;
		}
		if (dokunekran.touched && Time.time > ilkan + 3 && svic == true && bigswitch) {
			svic = false;
			StartCoroutine(uyarici());
		}

		if (!dokunekran.touched && bigswitch) {
			svic = false;
		}

		
	}

	IEnumerator uyarici(){
		uyari.SetActive (true);
		yield return new WaitForSeconds (2f);
		uyari.SetActive (false);

	}
	IEnumerator baslatici(){
		annen.tutorialdemi = true;
		yield return new WaitForSeconds (2.5f);
		Tutor_1.SetActive (true);


	}

	public void oyun_tut_but()
	{
		// The x == 4 branch hides Tutor_5, which only gemsender shows when its loop ends.
		// Likewise, x == 7 hides Tutor_9 from starsender. Tutor_4 and Tutor_8 are closed by their
		// own coroutines instead.
		x++;
		
		if (x == 1){
			
			Tutor_1.SetActive (false);
			Tutor_2.SetActive (true);
			
		}
		if (x == 2) {
			Tutor_2.SetActive (false);
			Tutor_3.SetActive (true);
		}
		if (x == 3) {
			Tutor_3.SetActive (false);
			Tutor_4.SetActive (true);
			// During the gem phase blocker1 is off and blocker2 is on. Both are off during the
			// star phase, and each spawner turns blocker1 back on when it finishes.
			blocker1.SetActive (false);
			blocker2.SetActive (true);
			Tutor_4_yanci.SetActive(true);
			StartCoroutine(Tutor4kapa());
			StartCoroutine(gemsender());

		}
		if (x == 4) {
			Tutor_5.SetActive (false);
			Tutor_6.SetActive (true);
		}
		if (x == 5) {
			Tutor_6.SetActive (false);
			Tutor_7.SetActive (true);
		}
		if (x == 6) {
			Tutor_7.SetActive (false);
			Tutor_8.SetActive (true);
			Tutor_8_yanci.SetActive(true);
			blocker1.SetActive (false);
			blocker2.SetActive (false);
			StartCoroutine(Tutor8kapa());
			StartCoroutine(starsender());


		}
		if (x == 7) {
			Tutor_9.SetActive (false);
			Tutor_10.SetActive (true);
		}
		if (x == 8) {
			Tutor_10.SetActive (false);
			Tutor_11.SetActive (true);
		}
		if (x == 9) {
			Tutor_11.SetActive (false);
			Tutor_12.SetActive (true);
		}
		if (x == 10) {
			Tutor_12.SetActive (false);
			Tutor_13.SetActive (true);
		}
		if (x == 11) {
			Tutor_13.SetActive (false);
			Tutor_14.SetActive (true);
		}
		if (x == 12) {
			Tutor_14.SetActive (false);
			Tutor_15.SetActive (true);
		}
		if (x == 13) {
			blocker1.SetActive (false);
			Tutor_15.SetActive (false);
			annen.tutorialdemi = false;
			StartCoroutine(level00tutucu.eksiyanedemek());
		}
		
	}

	/// <summary>
	/// After two seconds, plays "tut4_gitiste" from its start on the panel's Animator in its
	/// default layer. It then waits two more seconds and hides the panel.
	/// </summary>
	IEnumerator Tutor4kapa()
	{
		yield return new WaitForSeconds (2.0f);
		Animator hasan = Tutor_4.GetComponent<Animator> ();
		hasan.Play ("tut4_gitiste",-1,0f);
		yield return new WaitForSeconds(2.0f);
		Tutor_4.SetActive (false);
	}
	IEnumerator gemsender()
	{
		// bigswitch is set before the first wait here, whereas starsender sets it only after its
		// wait.
		bigswitch = true;
		Debug.Log ("bigsvici truladım");
		yield return new WaitForSeconds (2.0f);

		while (true) {
			// Spawn x is a float between -4 and 4, while y and z come from pozisyondeger.
			Vector3 pok = new Vector3(Random.Range(-4,4.0f),pozisyondeger.y,pozisyondeger.z);
			Quaternion rok= Quaternion.identity;
			Instantiate(mucevher,pok,rok);
			yield return new WaitForSeconds (2.0f);
			// The check follows the wait, so at least one gem is always spawned, and the loop ends
			// up to two seconds after kalanmuc drops below 1.
			if (annen.kalanmuc < 1){

					break;
				
			}
		}
		Tutor_4_yanci.SetActive(false);
		Tutor_5.SetActive (true);
		blocker1.SetActive (true);
		bigswitch = false;
	}
	
	/// <summary>
	/// Same timing and clip as Tutor4kapa, applied to Tutor_8.
	/// </summary>
	IEnumerator Tutor8kapa()
	{
		yield return new WaitForSeconds (2.0f);
		Animator hasan = Tutor_8.GetComponent<Animator> ();
		hasan.Play ("tut4_gitiste",-1,0f);
		yield return new WaitForSeconds(2.0f);
		Tutor_8.SetActive (false);
	}
	IEnumerator starsender()
	{

		yield return new WaitForSeconds (2.0f);
		bigswitch = true;
		while (true) {
			Vector3 pok = new Vector3(Random.Range(-4,4.0f),pozisyondeger.y,pozisyondeger.z);
			Quaternion rok= Quaternion.identity;
			Instantiate(yildiz,pok,rok);
			yield return new WaitForSeconds (2.0f);
			if (annen.kalanyildiz < 1){

				break;
				
			}
		}
		Tutor_8_yanci.SetActive(false);
		Tutor_9.SetActive (true);
		blocker1.SetActive (true);
		bigswitch = false;
	}

}
