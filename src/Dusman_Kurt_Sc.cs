/*
 * Runs an enemy forward at ct.kos - 2 along z and handles its trigger contacts. Unlike the two-hit
 * enemy, it dies on the first arrow, spear or player contact. Every death goes through kurtzort,
 * which plays a hit sound, halts, adds 25 and counts the kill in kiaatli. Obstacles and water stop
 * it in the suvar state through suvarci, bridges and boats lift it onto their surface, and another
 * backbox makes it sidestep toward x = 0. Each death branch sets mefta first, so a later contact
 * cannot score again.
 */
using UnityEngine;

public class Dusman_Kurt_Sc : MonoBehaviour
{
	Rigidbody kv;
	Animator anikurt;
	public bool mefta;
	public GameObject				mizefekt; 
	public bool koprudemi;
    public Transform koprutrans;
    public float koprudekix;
    CapsuleCollider kapsul;
    public GameObject vucut;
	public GameObject partikulator;
	public ParticleSystem partici;
	public oyunkontrol annen;
	public bool suvar;
	public float manevra ;
	public float yenimanevra ;
	public float smooth = 1f;
	Quaternion targetRotation;
	public GameObject backbox;
    void Awake()
    {
        // The Animator is looked up in children, so it may sit on a child model.
        anikurt = GetComponentInChildren<Animator>();
    }
    void Start()
    {
		partici = partikulator.GetComponent<ParticleSystem>();
		backbox.SetActive(false);
		targetRotation = transform.rotation;
		koprudemi = false; 
		suvar = false;
		manevra = 5f * - Mathf.Sign(transform.position.x);

		kv = GetComponent<Rigidbody>();
		kapsul = GetComponent<CapsuleCollider>();

		GameObject anaobje = GameObject.FindWithTag("GameController");
				annen = anaobje.GetComponent<oyunkontrol>();
				mizefekt.SetActive(false);
				// ct.kos - 2 is also used in both backbox handlers, so all three must change
				// together.
				kv.velocity = new Vector3(0, 0, ct.kos -2);
		
    }

    void OnTriggerEnter(Collider other) {
		if (other.tag == "ok" && mefta == false) {
				mefta = true;
				Destroy(other.gameObject);
				partici.Play();
				anikurt.SetTrigger("mefta");
				kapsul.enabled = false;
				kurtzort();
		}
		if (other.tag == "mizrak" && mefta == false) {
				mefta = true;
				mizefekt.SetActive(true);
				anikurt.SetTrigger("mefta");
				kapsul.enabled = false;
				kurtzort();
		}
		if (other.tag == "oyuncu" && mefta == false) {
				mefta = true;
				anikurt.SetBool("mefta", true);
				kapsul.enabled = false;
				kurtzort();
		}
		if (other.tag == "engel") {
			// Ignored while on a bridge; otherwise the enemy halts in the suvar state.
			if ( mefta == false && koprudemi == false) {
				kv.velocity = new Vector3(0f, 0f, -5f);
				suvarci();
				suvar = true;
			} 
			}
		if (other.tag == "kopru" ) {
		if ( mefta == false) {
			koprutrans = other.transform;
                koprudemi = true; 
                // Random landing x within 0.6 of the bridge centre, kept for the exit so the enemy
                // leaves where it stood.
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
		// Water applies even after death; suvarci then only skips the trigger.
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

	void kurtzort () {
				SoundManager.instance.PlayRndConflict(annen.hitsoft);

					Vector3 zortlicak = new Vector3(0, 0, ct.dur);
			    kv.velocity = zortlicak;

				annen.skorart(25);
				annen.kiaatli++;
	}
    void boxagirdi()
    {
        // x = -4 gives manevra 2, a sideways push of +2 and a body turn of 200 degrees around
        // down.
        manevra = 2f * -Mathf.Sign(transform.position.x);
        Vector3 locak = new Vector3(manevra, 0, ct.kos -2);

        if (mefta == false && suvar == false)
        {
            kv.velocity = locak;
            vucut.transform.rotation = Quaternion.AngleAxis(100f * manevra, Vector3.down);
        }
    }
    void boxtancikti()
    {
        Vector3 loterd = new Vector3(0, 0, ct.kos - 2);
        Vector3 lokosd = new Vector3(0, 0, ct.dur);
        // A dead or suvar enemy stays halted, while the body turn is always undone.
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
	/// Halts, fires the suvar trigger only while alive, and activates the backbox object hidden in
	/// Start.
	/// </summary>
	void suvarci () {
                	Vector3 lokos = new Vector3(0, 0, ct.dur);

            kv.velocity = lokos;
			if (mefta == false) {
			anikurt.SetTrigger("suvar");
			}
		backbox.SetActive(true);
	}
}
