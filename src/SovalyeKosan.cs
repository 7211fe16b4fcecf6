/*
 * Moves this object along z by setting its Rigidbody velocity and reacts to trigger contacts by
 * their tag. Contacts tagged mizrak or oyuncu, or a second ok, end it through sovalyezort, which
 * adds 35 score and a kill on the oyunkontrol found at start; the first ok contact only stops it.
 * Contacts tagged ates or dusman start a 0.3 second sidestep in azkaykil, while kopru, kayik and
 * rihtim set a fixed height until the object leaves them. The flags mefta, hitcount, suvar and
 * koprudemi act as shared guards that decide which contacts still have an effect.
 */
using UnityEngine;
using System.Collections;

public class SovalyeKosan : MonoBehaviour {

	private Rigidbody kv;
	private Animator anisov;

	public bool mefta;
	public bool vuruldu;

	public GameObject okyeefekt;
	public GameObject mizefekt;
	public GameObject yaraefekt;
	public int hitcount;

	private CapsuleCollider kapsul;
	public GameObject vucut;

	public GameObject backbox;

	public oyunkontrol annen;

	private bool koprudemi;
	public Transform koprutrans;
 	public float koprudekix;

	public bool engelvar;
	public bool suvar;

	public float manevra;

	void Awake(){
		if(gameObject.GetComponent<Animator>()!=null){
			anisov = GetComponent<Animator>();
		} else {
			anisov = GetComponentInChildren<Animator>();
		}
	}

	// Use this for initialization
	void Start () {

		koprudemi = false;
		engelvar = false;
		suvar = false;
		// A sign flip aims this at x = 0: at x = 3 manevra is -5, and at x = -2 it is 5.
		manevra = 5 * -Mathf.Sign (transform.position.x);
		kapsul = GetComponent<CapsuleCollider> ();
		kv = GetComponent<Rigidbody> ();
		anisov.SetBool ("vuruldu", false);
		anisov.SetBool ("mefta",false);

		GameObject katman1 = GameObject.FindWithTag("GameController");
		annen = katman1.GetComponent<oyunkontrol>();

		mizefekt.SetActive(false);

		Vector3 direction = new Vector3(0.0f,0.0f,ct.kos);
		kv.velocity = direction;

		backbox.SetActive(false);

	}

	void OnTriggerEnter(Collider other){
		if(
			other.tag == "ok" && 
			hitcount == 0) {
				hitcount = 1;
				// Retagging the collider stops the next check from counting this same contact as
				// the fatal second hit in this call; Destroy only takes effect after the frame.
				other.tag = "dead";
				Destroy(other.gameObject);
				anisov.SetBool ("vuruldu",true);
				vuruldu = true;


			SoundManager.instance.PlayRndConflict(annen.hitHard);
			yaraefekt.SetActive(true);

			Vector3 direction = new Vector3(0.0f,0.0f,ct.dur);
			kv.velocity = direction;
			backbox.SetActive(true);

			suvar = true;
		}

		// Only an ok contact that arrives after vuruldu is set ends the object here. Setting mefta
		// first keeps the other ending blocks from firing again.
		if(
			other.tag == "ok" && 
			vuruldu &&
			!mefta){
			mefta = true;
			Destroy(other.gameObject);

			anisov.SetBool ("mefta",true);
			okyeefekt.SetActive(true);
			kapsul.enabled = false;
			sovalyezort ();

		}

		if(
			other.tag == "mizrak" && 
			!mefta) {
			mefta = true;
			sovalyezort ();
			mizefekt.SetActive(true);
			anisov.SetBool ("mefta",true);

			kapsul.enabled = false;

		}

		if(
			other.tag == "oyuncu" && 
			!mefta) {
			mefta = true;
			kapsul.enabled = false;
			anisov.SetBool ("mefta",true);
			sovalyezort ();

		}

		// An engel contact, met while not on kopru or kayik and not yet hit, halts the object,
		// shows backbox and disables its BoxCollider.
		if(
			other.tag == "engel"  && 
			!mefta && 
			!koprudemi &&
			hitcount != 1
		){
			Vector3 direction = new Vector3(0.0f,0.0f,ct.dur);
			kv.velocity = direction;

			if(!mefta){
				anisov.SetBool ("suvar",true);
			}
			backbox.SetActive(true);

			suvar= true;

			Collider kutubox = gameObject.GetComponent<BoxCollider>();
			kutubox.enabled = false;
		}

		// zfark is this object's x minus the other object's x, taken from its parent when it has
		// one, so azkaykil moves away from it.
		if(
			other.tag == "ates"  && 
			!mefta && 
			!koprudemi &&
			!suvar
		){
			float zfark;

			if (other.transform.parent != null) {
				zfark = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
			} else {
				zfark = gameObject.transform.position.x - other.transform.position.x;
			}

			StartCoroutine(azkaykil(zfark));
		}

		if(other.tag == "su"){
			anisov.SetBool ("suvar",true);
			Vector3 direction = new Vector3(0.0f,0.0f,ct.dur);
			kv.velocity = direction;
			suvar = true;
		}

		// Places the object at a random x within 0.6 of the trigger's centre and raises it to 0.5.
		// koprudemi then blocks the engel, ates and dusman reactions until OnTriggerExit clears
		// it.
		if(other.tag == "kopru" && !mefta){
			koprutrans = other.transform;
			koprudemi = true;
			koprudekix = Random.Range (other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
			kv.position = new Vector3 (koprudekix , 0.5f , kv.position.z);


		}

		if (other.tag == "kayik" && !mefta) {
			koprutrans = other.transform;
			koprudemi = true;
			koprudekix = Random.Range (other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
			kv.position = new Vector3 (koprudekix, 0.3f, kv.position.z);
		}

		if(other.tag == "backbox" && hitcount != 1 && !mefta){
			boxagirdi ();
		}

		if(
			other.tag == "dusman" &&
			hitcount == 0 && 
			!mefta && 
			!koprudemi &&
			!suvar) {

			float zfark;

			if (other.transform.parent != null) {
				zfark = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
			} else {
				zfark = gameObject.transform.position.x - other.transform.position.x;
			}

			StartCoroutine(azkaykil(zfark));
		}

		if(other.tag == "halickayik" && !mefta){
			suvar = true;
			anisov.SetBool ("suvar",true);
			Vector3 direction = new Vector3(0.0f,0.0f,ct.dur);
			kv.velocity = direction;
			backbox.SetActive(true);
		}

		if(other.tag == "rihtim" && !mefta){
			kv.position = new Vector3 (kv.position.x , 0.3f , kv.position.z);
		}

	}

	void OnTriggerExit(Collider other){

		if(other.tag == "rihtim" && !mefta){
			kv.position = new Vector3 (kv.position.x , 0.0f , kv.position.z);
		}

		if(other.tag == "backbox" && !mefta){
			boxtancikti ();
		}

		if(other.tag == "kopru"){
			koprudemi = false;
			kv.position = new Vector3 (koprudekix , 0.0f , kv.position.z);
		}
		if(other.tag == "kayik"){
			koprudemi = false;
			kv.position = new Vector3 (koprudekix , 0.0f , kv.position.z);
		}
	}

	/// <summary>
	/// Every ending path comes here: it stops the object, adds 35 score, counts one kill and hides
	/// backbox.
	/// </summary>
	void sovalyezort (){
		SoundManager.instance.PlayRndConflict(annen.hitHard);
		Vector3 yavasla = new Vector3(0.0f,0.0f,ct.dur);
		kv.velocity = yavasla;
		annen.skorart (35);
		annen.kiasovalye ++;
		backbox.SetActive(false);
	}

	/// <summary>
	/// At x = 3, manevra is -2, so the object gets a sideways speed of -2 plus its forward speed.
	/// The body is turned by AngleAxis(-200, down), unless suvar holds the object still.
	/// </summary>
	void boxagirdi(){
		manevra = 2 * -Mathf.Sign (transform.position.x);
		Vector3 manyon = new Vector3(manevra,0.0f,ct.kos);
		if (!suvar){
			kv.velocity = manyon;			
		vucut.transform.rotation = Quaternion.AngleAxis (100 * manevra, Vector3.down);
		}
	}

	/// <summary>
	/// Leaving the box resumes forward motion only when hitcount is 0 and suvar is unset; otherwise
	/// the object stays halted, and the body is always reset to 180 degrees about up.
	/// </summary>
	void boxtancikti(){
		Vector3 beklemedir = new Vector3(0.0f,0.0f,ct.dur);
		if(hitcount == 0 && !suvar){
			beklemedir = new Vector3(0.0f,0.0f,ct.kos);
		}
		if(hitcount == 1){
			beklemedir = new Vector3(0.0f,0.0f,ct.dur);
		}
		kv.velocity = beklemedir;
		vucut.transform.rotation = Quaternion.AngleAxis (180, Vector3.up);
	
	}

	/// <summary>
	/// The sign of z picks the side: at x = 1 against an object at x = 2, z is -1, so the object
	/// slides at -2 along x for 0.3 seconds. It then goes straight again, or halts if it was hit
	/// meanwhile.
	/// </summary>
	IEnumerator azkaykil (float z){

		manevra = 2 * Mathf.Sign (z);

		Vector3 engels = new Vector3(manevra,0.0f,ct.kos);

		if(!mefta){
			kv.velocity = engels;

		}
		yield return new WaitForSeconds(0.3f);

		if(hitcount == 0 && !mefta){
			Vector3 kras = new Vector3(0.0f,0.0f,ct.kos);
			kv.velocity = kras;
		}
		if(hitcount == 1){
			Vector3 kranzo = new Vector3(0.0f,0.0f,ct.dur);
			kv.velocity = kranzo;
		}

	}
}
