/*
 * Spawns an enemy with a random type, kisilik, and handles its deaths and obstacle contacts. Type
 * 0 moves at zort, type 2 also moves at zort with the torbali animation, and type 1 runs at kost
 * with hucumcu. Only type 1 reacts to obstacles and backboxes. When PlayerPrefs key cl is 13, type
 * 1 becomes 0 and zort.z becomes -18 for all later uses. Each death tags the object dead, adds 5
 * and counts it in kiaeskiya.
 */
using UnityEngine;

public class EskiyaModuler : MonoBehaviour
{
	Rigidbody kv;
	Animator aniesk;
	public bool mefta;
	public GameObject okyeefekt;
	public GameObject mizefekt;
	public oyunkontrol annen;
	public int kisilik;
	/// <summary>
	/// Per-instance copies of the ct speeds; Start may overwrite zort.
	/// </summary>
	Vector3 zort = new Vector3(0, 0, ct.dur);
	Vector3 kost = new Vector3(0, 0, ct.kos);
	public bool engelvar;
	public bool suvar;
	public float manevra;
	bool koprudemi;
	public GameObject vucut;
	public Renderer rend;
	public Material[] yenimateryal;
	void Awake()
	{
		aniesk = GetComponent<Animator>();

	}
	void Start()
	{

		// The integer overload excludes the top, so kisilik is 0, 1 or 2.
		kisilik = UnityEngine.Random.Range(0, 3);
		if (UnityEngine.PlayerPrefs.GetInt("cl") == 13 && kisilik == 1) {
			kisilik = 0;
		}
		if (UnityEngine.PlayerPrefs.GetInt("cl") == 13) {
			zort.z = - 18;
		}

		//Materyal
		rend = GetComponentInChildren<Renderer>();
		rend.enabled = true;
		suvar = false;
		manevra = 7f * -Mathf.Sign(transform.position.x);
		kv = GetComponent<Rigidbody>();
		aniesk.SetBool("mefta", false);
		GameObject anaobje = GameObject.FindWithTag("GameController");
		annen = anaobje.GetComponent<oyunkontrol>();
		mizefekt.SetActive(false);
		// yenimateryal needs at least one entry, or indexing fails.
		rend.material = yenimateryal[Random.Range(0, yenimateryal.Length)];
		kv.velocity = zort;
		if (kisilik == 2)
		{
			aniesk.SetBool("torbali", true);
		}
		if (kisilik == 1)
		{
			kv.velocity = kost;
			aniesk.SetBool("hucumcu", true);
		}
	}

	void OnTriggerEnter(Collider other)
	{
//------------------ok ile ölme---------------------//
		if (other.tag == "ok" && mefta == false) { 
			mefta = true;
			kv.velocity = zort;
			// The arrow is destroyed only while this object is not yet tagged dead.
			if (gameObject.tag != "dead") {
			Destroy(other.gameObject);}
			gameObject.tag = "dead";
			aniesk.SetBool("mefta", true);
			okyeefekt.SetActive(true);
			annen.skorart(5);
			annen.kiaeskiya += 1;
			SoundManager.instance.PlayRndConflict(annen.hitsoft);

		}
//----------------mızrak ile ölme------------------//
		if (other.tag == "mizrak" && mefta == false)
		{
			mefta = true;
			kv.velocity = zort;
			gameObject.tag = "dead";
			aniesk.SetBool("mefta", true);
			mizefekt.SetActive(true);
			annen.skorart(5);
			annen.kiaeskiya += 1;
			SoundManager.instance.PlayRndConflict(annen.hitsoft);
		}
//----------------oyuncu ile çarpışarak ölme-----------------//
		if (other.tag == "oyuncu" && mefta == false) {

			SoundManager.instance.PlayRndConflict(annen.hitsoft);
					mefta = true;
					kv.velocity = zort;
					gameObject.tag = "dead";
					aniesk.SetBool("mefta", true);
					mizefekt.SetActive(true);
					annen.skorart(5);
					annen.kiaeskiya++;
		}
//-------------------- engel sağı solu ----------------//
		if (other.tag == "engel" && mefta == false && koprudemi == false && kisilik == 1 ) {
		suvardedim();
		suvar = true;
		}
		// Water stops every type, alive or dead, and clears hucumcu.
		if (other.tag == "su" ) { 
		suvardedim();
		suvar = true;
		}

		if (other.tag == "backbox" && kisilik == 1 && mefta == false) {
			boxagirdi();
		}
//--------------------- ahşap geçit ------------------//
		if (other.tag == "kopru" ) {
			Transform koprutrans = other.transform;
				koprudemi = true; 
				// Entry runs even when dead, and the chosen x is not stored: exit keeps the
				// current x and only resets the height.
				float koprudekix = Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
				kv.position = new Vector3(koprudekix, 0.5f, kv.position.z);
		}
	}
	 void OnTriggerExit(Collider other) {
		if (other.tag == "backbox" && kisilik == 1) {
				boxtancikti();
		}
		if (other.tag == "kopru"  ) {
				koprudemi = false;
				kv.position = new Vector3(kv.position.x, 0, kv.position.z);
			}
	}
	void suvardedim() {
			aniesk.SetBool("hucumcu", false);
			aniesk.SetBool("suvar", true);
			kv.velocity = zort;
	}
	void boxagirdi()

	{
		// Sidestep toward x = 0 at kost's forward speed, e.g. x = 2 gives velocity (-2, 0,
		// kost.z).
		manevra = 2f * -Mathf.Sign(transform.position.x);
		Vector3 nopokos = new Vector3(manevra, 0, kost.z);
		if (mefta == false && suvar == false)
		{
		kv.velocity = nopokos;
		}
		if (mefta == false && suvar == false)
		{
		vucut.transform.rotation = Quaternion.AngleAxis(100f * manevra, Vector3.down);
		}
	}
			void boxtancikti() {
		Vector3 nokos = new Vector3(0, 0, kost.z);
		Vector3 zor = new Vector3(0, 0, ct.dur);
		// Alive resumes kost and dead halts; suvar then overrides both with a halt.
		if (mefta == false ) {
			kv.velocity = nokos;
		}
		else {
			kv.velocity = zor;
		}
		if (suvar == true) {
			kv.velocity = zor;
		}

		vucut.transform.rotation = Quaternion.AngleAxis(180f, Vector3.up);

}
}
