/*
 * Moves an enemy forward along z, reacts to trigger contacts and reports kills to the scene's
 * oyunkontrol. Two arrows or one spear kill it and add 40 through suvarizort. An obstacle or water
 * stops it in the suvar state through suvarci, and a bridge or boat lifts it onto that surface.
 * The mefta, suvar and koprudemi flags are shared by every handler and gate later reactions. Awake
 * must fetch the Animator before Start writes to it.
 */
using UnityEngine;

public class DusmanOrdoDracul : MonoBehaviour
{
	Rigidbody kv;
	Animator anisov;
	public bool mefta;
	public GameObject				mizefekt; 
	/// <summary>
	/// Arrow hits so far; starting from 0, the second arrow brings it to 2 and kills.
	/// </summary>
	public int hitcount;
	public bool koprudemi;
    public Transform koprutrans;
    public float koprudekix;
	public int karakter;
    CapsuleCollider kapsul;
    public GameObject vucut;
	public GameObject partikulator;
	public ParticleSystem partici;
	public oyunkontrol annen;
	public bool suvar;
	public float manevra ;
	public float yenimanevra ;
	Quaternion targetRotation;
	public float smooth = 1f;
	public GameObject backbox;

	void Awake()
	{
		anisov = GetComponent<Animator>();

	}
		void Start()
		{
			partici = partikulator.GetComponent<ParticleSystem>();
			backbox.SetActive(false);
		targetRotation = transform.rotation;
		koprudemi = false; 
		suvar = false;
		// Steers toward x = 0: x = 3 gives -5 and x = -3 gives +5; Mathf.Sign(0) is 1, so x = 0
		// gives -5.
		manevra = 5f * - Mathf.Sign(transform.position.x);
			kv = GetComponent<Rigidbody>();
			kapsul = GetComponent<CapsuleCollider>();
			anisov.SetBool("mefta", false);
		
			// Start needs an object tagged GameController with an oyunkontrol, because score and
			// kill counts go through annen.
			GameObject anaobje = GameObject.FindWithTag("GameController");
				annen = anaobje.GetComponent<oyunkontrol>();
				mizefekt.SetActive(false);
				kv.velocity = new Vector3(0, 0, ct.kos);
		}

    void OnTriggerEnter(Collider other) {
		// With hitcount at 1 this branch raises it to 2, and the next branch then runs in the same
		// call, so the second arrow kills at once.
		if (other.tag == "ok" && hitcount != 2) {
				Destroy(other.gameObject);
				partici.Play();
				hitcount++;
		}
		if (other.tag == "ok" && hitcount == 2 && mefta == false) {
				mefta = true;
				Destroy(other.gameObject);
				partici.Play();
				anisov.SetBool("mefta", true);
				kapsul.enabled = false;
				suvarizort();
		}
		if (other.tag == "mizrak" && mefta == false) {
				mefta = true;
				mizefekt.SetActive(true);
				anisov.SetBool("mefta", true);
				kapsul.enabled = false;
				suvarizort();
		}
		// Player contact kills only when hitcount is exactly 2, and unlike the arrow and spear
		// deaths it adds no score.
		if (other.tag == "oyuncu" && hitcount == 2 && mefta == false) {
				mefta = true;
				anisov.SetBool("mefta", true);
				kv.velocity = new Vector3(0, 0, ct.dur);
				kapsul.enabled = false;
		}
		if (other.tag == "engel") {
			// Obstacles are ignored while on a bridge.
			if ( mefta == false && koprudemi == false) {
				kv.velocity = new Vector3(0, 0, ct.dur);
				suvarci();
				suvar = true;
			} 
			}
		if (other.tag == "kopru" ) {
		if ( mefta == false) {
			koprutrans = other.transform;
                koprudemi = true; 
                // Lands at a random x within 0.6 of the bridge centre, e.g. a bridge at x = 1
                // gives 0.4 to 1.6; that x is kept when leaving.
                koprudekix = Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
                kv.position = new Vector3(koprudekix, 0.5f, kv.position.z);
		}
			}
            if (other.tag == "kayik")
            {
			if ( mefta == false) {
				koprutrans = other.transform;
                koprudemi = true; 
                koprudekix = Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
                kv.position = new Vector3(koprudekix, 0.3f, kv.position.z);
			}
            }

		if (other.tag == "backbox" && mefta == false) {
			boxagirdi();
		}
		// Water applies even after death; suvarci then only skips the animation.
		if (other.tag == "su") {
			suvarci();
			suvar = true;
    	}
	}

	void OnTriggerExit(Collider other) {
		if (other.tag == "backbox" && mefta == false) {
				boxtancikti();
		}
		if (other.tag == "kopru"  ) {
      		  koprudemi = false;
   			  kv.position = new Vector3(koprudekix, 0, kv.position.z);
			}
		if (other.tag == "kayik") {
		        koprudemi = false;
				kv.position = new Vector3(koprudekix, 0, kv.position.z);
		}
	}
    /// <summary>
    /// Shared by both scoring deaths: halts, adds 40 and counts the kill in topgocen.
    /// </summary>
    void suvarizort()
    {
        Vector3 zortlicak = new Vector3(0, 0, ct.dur);
        kv.velocity = zortlicak;
        annen.skorart(40);
        annen.topgocen++;
    }
    void boxagirdi()
    {
        // Sidestep of 2 toward x = 0, e.g. x = 3 gives -2 and a body turn of -200 degrees around
        // down.
        manevra = 2f * -Mathf.Sign(transform.position.x);
        Vector3 locak = new Vector3(manevra, 0, ct.kos);

        if (mefta == false && suvar == false)
        {
            kv.velocity = locak;
            vucut.transform.rotation = Quaternion.AngleAxis(100f * manevra, Vector3.down);
        }
    }
    void boxtancikti()
    {
        Vector3 loterd = new Vector3(0, 0, ct.kos);
        Vector3 lokosd = new Vector3(0, 0, ct.dur);
        if (mefta == false && suvar == false)
        {
            kv.velocity = loterd;
        }
        if (mefta == true)
        {
            kv.velocity = lokosd;

        }
        if (suvar == true)
        {
            kv.velocity = lokosd;
        }
            
        vucut.transform.rotation = Quaternion.AngleAxis(180f, Vector3.up);

    }
	/// <summary>
	/// Stops, sets the suvar animation only while alive, and activates the backbox object hidden in
	/// Start.
	/// </summary>
	void suvarci () {
                	Vector3 lokos = new Vector3(0, 0, ct.dur);

            kv.velocity = lokos;
			if (mefta == false) {
			anisov.SetBool("suvar", true);
			}
		backbox.SetActive(true);
	}
}
