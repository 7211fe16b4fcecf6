/*
 * Moves a physics body forward along z and reacts to trigger contacts by tag. Arrows ("ok") raise
 * hitcount, and a qualifying third arrow or a "mizrak" contact sets mefta, switches an animator
 * flag and disables the capsule collider. "engel", "su", "kopru", "kayik" and "backbox" contacts
 * change its velocity, height or facing. Start picks one of two variants at random and sets the
 * opening velocity, then the trigger handlers route to private helpers. Those helpers share the
 * mefta and suvar flags to decide whether a velocity change still applies. Downs through
 * suvarizort report score to the oyunkontrol found by the GameController tag.
 */
using UnityEngine;

public class SuvariModuler : MonoBehaviour {
	public float smooth = 1.0f;
	private Rigidbody kv;
	public float zeminhizi;
	private Animator anisov;
	public bool mefta;
	public GameObject okyeefekt;
	public GameObject mizefekt;
	public int hitcount;
	public bool koprudemi;
	public Transform koprutrans;
	public float koprudekix;
	public GameObject mizrak;
	public int karakter;
	private CapsuleCollider kapsul;
	public GameObject vucut;
	public GameObject partikulator;
	public ParticleSystem partici;
	public oyunkontrol annen;
	public bool suvar;
	public float manevra;
	public float yenimanevra;
	public GameObject backbox;
	// Use this for initialization
	void Awake () {
		anisov = GetComponent<Animator>();

	}
	void Start () {
		partici = partikulator.GetComponent<ParticleSystem> ();
		backbox.SetActive (false);
		koprudemi = false;
		suvar = false;
		// The int overload of Random.Range excludes its upper bound, so karakter is 0 or 1. Only 1
		// enables the mizrak object and the "mizrakli" animator flag.
		karakter = Random.Range(0,2);

		// Points toward x = 0 with magnitude 5: at x = 3 it is -5, at x = -3 it is 5, and because
		// Mathf.Sign(0) is 1, x = 0 gives -5.
		manevra = 5 * -Mathf.Sign (transform.position.x);
		kv = GetComponent<Rigidbody> ();
		kapsul = GetComponent<CapsuleCollider> ();
		anisov.SetBool ("mefta", false);
		GameObject ge = GameObject.FindWithTag ("GameController");
		annen = ge.GetComponent<oyunkontrol>();
		mizefekt.SetActive (false);

		if (karakter == 1) {
			anisov.SetBool ("mizrakli", true);
			mizrak.SetActive (true);
		}
		kv.velocity = new Vector3 (0, 0, ct.kos-2.0f);
	}

	void OnTriggerEnter(Collider other){
		// When hitcount is 2, this block raises it to 3, and the next block also runs in the same
		// call. Destroy is deferred, so other.tag is still readable, and the third arrow both
		// counts and sets mefta. After that, later arrows match neither block and are left in
		// place.
		if (other.tag == "ok" && hitcount != 3) {
			Destroy(other.gameObject);
			SoundManager.instance.PlayRndConflict(annen.hitHard);
			partici.Play();
 			hitcount = hitcount + 1;
		}

		if (other.tag == "ok" && hitcount == 3 && !mefta) {
			mefta = true;
			Destroy(other.gameObject);
			partici.Play();
			if (karakter == 0) {
				anisov.SetBool ("mefta", true);
			} else {
				anisov.SetBool ("mizraklimefta", true);
				mizrak.SetActive(false);
			}
			kapsul.enabled = false;
			suvarizort();
		}
		if (other.tag == "mizrak"  && !mefta) {
			mefta = true;
			mizefekt.SetActive (true);
			if (karakter == 0) {
				anisov.SetBool ("mefta", true);
			} else {
				anisov.SetBool ("mizraklimefta", true);
				mizrak.SetActive(false);
			}
			kapsul.enabled = false;
			suvarizort();

		}
		// Player contact only downs the body at exactly two hits, and unlike the arrow and
		// "mizrak" branches it does not call suvarizort, so no score is added.
		if (other.tag == "oyuncu" && hitcount == 2 && !mefta) {
			mefta = true;
			anisov.SetBool ("mefta", true);
			kv.velocity = new Vector3 (0, 0, ct.dur);

			kapsul.enabled = false;
			
		}

		// Only stops forward motion off a bridge. Setting suvar afterwards keeps boxagirdi and
		// boxtancikti from restoring the run velocity.
		if (other.tag == "engel" && !mefta && !koprudemi) {
			kv.velocity = new Vector3 (0, 0, ct.dur);
			suvarci();
			suvar = true;

		}

		if (other.tag == "kopru" && !mefta) {
			koprutrans = other.transform;
			koprudemi = true;
			// A random x within 0.6 of the trigger's centre is stored so that OnTriggerExit can
			// put the body back at the same x with y 0.
			koprudekix = Random.Range (other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
			kv.position = new Vector3 (koprudekix, 0.5f, kv.position.z);
		}

		if (other.tag == "kayik" && !mefta) {
			koprutrans = other.transform;
			koprudemi = true;
			koprudekix = Random.Range (other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
			kv.position = new Vector3 (koprudekix, 0.3f, kv.position.z);
		}

		if (other.tag == "backbox" && !mefta) {
			boxagirdi();

			
		}

		// There is no mefta check here, so this can run after a down. suvarci then skips its
		// animator flag but still stops the body and enables backbox.
		if (other.tag == "su" && !koprudemi) {

			suvarci();

			suvar = true;
			
		}


	}
	void OnTriggerExit(Collider other){
		if (other.tag == "backbox" && !mefta) {
			boxtancikti();
		}
		// The exit branches have no mefta check, and they reuse the koprudekix stored at entry.
		if (other.tag == "kopru"){

			koprudemi = false;
			kv.position = new Vector3 (koprudekix, 0, kv.position.z);
			
		}
		if (other.tag == "kayik"){
			
			koprudemi = false;
			kv.position = new Vector3 (koprudekix, 0, kv.position.z);
			
		}
		
	}

	/// <summary>
	/// Stops the body, plays the hit sound, adds 40 through skorart and increments kiaatli. This
	/// runs once per down, since every caller first checks and sets mefta.
	/// </summary>
	void suvarizort(){
		SoundManager.instance.PlayRndConflict(annen.hitHard);

		Vector3 movement = new Vector3 (0, 0, ct.dur);
		kv.velocity = movement;
		annen.skorart (40);
		annen.kiaatli++;
	}
	/// <summary>
	/// manevra is 2 toward x = 0, combined with forward speed ct.kos. The model turns 100 degrees
	/// per unit of manevra around Vector3.down: at x &gt; 0, manevra is -2, giving -200 degrees.
	/// </summary>
	void boxagirdi(){
		manevra = 2.0f * -Mathf.Sign (transform.position.x);

		Vector3 movement = new Vector3 (manevra, 0, ct.kos);
		if (!mefta && !suvar){
			kv.velocity = movement;
			vucut.transform.rotation = Quaternion.AngleAxis (100 * manevra, Vector3.down);
		}
	}
	/// <summary>
	/// Restores the opening speed ct.kos - 2 only when neither flag is set and stops the body
	/// otherwise. The model's facing is reset to 180 degrees about up in every case.
	/// </summary>
	void boxtancikti(){
		Vector3 srint = new Vector3 (0, 0, ct.kos - 2);
		Vector3 eglen = new Vector3 (0, 0, ct.dur);
		if (!mefta && !suvar){
			kv.velocity = srint;
			
		}
		if (mefta){
			kv.velocity = eglen;
		}
		if (suvar) {
			kv.velocity = eglen;
		}
		vucut.transform.rotation = Quaternion.AngleAxis (180, Vector3.up);
	}

	/// <summary>
	/// Enables the backbox object, which Start deactivated.
	/// </summary>
	void suvarci(){
		Vector3 movement = new Vector3 (0,0,ct.dur);
		kv.velocity = movement;
		if (!mefta) {
			anisov.SetBool ("suvar", true);
		}
		backbox.SetActive (true);
	}

}
