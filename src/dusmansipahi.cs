/*
 * Moves a shooting enemy forward at ct.kos and fires dusmanoku from dusmanokbelir. Update starts a
 * stophammertime volley every siklik seconds while the enemy is alive, not suvar and not turning.
 * In the suvar state, reached by obstacle or water, sonsuzok fires every 1.2 seconds instead.
 * Contact with a dusman or ates collider starts azkaykil, a 0.3 second sidestep away from it. A
 * backbox sets donuyor while steering toward x = 0, so no volley starts meanwhile. All deaths go
 * through enemydie, and the coroutines recheck mefta after their waits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dusmansipahi : MonoBehaviour 
{
	Rigidbody kv;
	Animator aniokc;
	public bool mefta;
	public GameObject okyeefekt;
	public GameObject mizefekt;
    CapsuleCollider kapsul;
	public oyunkontrol annen;
	public GameObject dusmanoku, vucut;
	public Transform dusmanokbelir;
	Vector3 dur = new Vector3(0, 0, ct.dur);
	Vector3 kos = new Vector3(0, 0, ct.kos);
	private float zamanart;
	public float zaman;
	public float siklik;
	/// <summary>
	/// Score for one kill, passed to skorart by enemydie.
	/// </summary>
	private int puan = 30;
	Vector3 ilkyer;
	public bool suvar;
	public bool donuyor;
	public float manevra ;
	bool koprudemi;
    public Transform koprutrans;
    public float koprudekix;
	public GameObject backbox;
	void Awake()
		{
			aniokc = GetComponentInChildren<Animator>();
	}
	void Start () {
		donuyor = false;
		suvar = false;
		kv = GetComponent<Rigidbody>();
		kapsul = GetComponent<CapsuleCollider>();
		ilkyer = gameObject.transform.position; 
		// Angle of the spawn point off the z axis in radians: x = 2, z = 20 gives about 0.0997
		// rad, so the muzzle turns about -5.7 degrees around z. With z = 0 the float division
		// gives infinity and the turn is plus or minus 90 degrees.
		float tanjant = Mathf.Atan(ilkyer.x/ilkyer.z);
		GameObject anaobje = GameObject.FindWithTag("GameController");
		annen = anaobje.GetComponent<oyunkontrol>();
		mizefekt.SetActive(false);
		backbox.SetActive(false);
       kv.velocity = kos;
	   dusmanokbelir.transform.eulerAngles= new Vector3(90, 0, -tanjant*180/Mathf.PI);
	}

    void Update()
    {
        // zaman is the next allowed volley time, moved siklik ahead here. A volley lasts up to 1.2
        // seconds, so a smaller siklik lets volleys overlap.
        if (Time.time > zaman && mefta == false && suvar == false && donuyor == false)
        {
            zaman = Time.time + siklik;
            StartCoroutine(stophammertime());
        }
    }

    IEnumerator stophammertime()
    {
        // Waits 0 to 0.3 s, halts and plays shoot, spawns the projectile 0.3 s later, then resumes
        // 0.6 s after that. Each wait is followed by a death check, so a killed enemy neither
        // fires nor moves again.
        float dafa = Random.Range(0, 0.3f);
        yield return new WaitForSeconds(dafa);
        if (mefta == true) yield break;
        kv.velocity = dur;
        aniokc.SetTrigger("shoot");
        yield return new WaitForSeconds(0.3f);
        if (mefta == true) yield break;
        Instantiate(dusmanoku, dusmanokbelir.position, dusmanokbelir.rotation);
        yield return new WaitForSeconds(0.6f);
        // suvar may have begun during the waits, so running resumes only if it is still false.
        if (mefta == false && suvar == false)
        {
            kv.velocity = kos;
        }
    }
	/// <summary>
	/// Never ends by itself; after death it keeps looping without spawning.
	/// </summary>
	IEnumerator sonsuzok()
    {
        while (true)
        {
		if (mefta == false) {
        Instantiate(dusmanoku, dusmanokbelir.position, dusmanokbelir.rotation);}
        yield return new WaitForSeconds(1.2f);
        }
    }
void OnTriggerEnter(Collider other) {
		if (other.tag == "ok" && mefta == false) {
				enemydie();
				Destroy(other.gameObject);
				okyeefekt.SetActive(true);
		}
		if (other.tag == "mizrak" && mefta == false) {
				enemydie();
				mizefekt.SetActive(true);
		}
		if (other.tag == "oyuncu" && mefta == false) {
				enemydie();
		}
		// Ignored on a bridge; otherwise the enemy halts in the suvar state, disables its
		// BoxCollider and starts endless fire through sonsuzok.
		if (other.tag == "engel" &&  mefta == false && koprudemi == false) {
				suvar = true; 
				kv.velocity = new Vector3 (0f, 0f, ct.dur);
				Collider boks = gameObject.GetComponent<BoxCollider>();
				boks.enabled = false;
				if(mefta==false) {
				aniokc.SetBool ("suvar", true);
				backbox.SetActive(true);
				StartCoroutine(sonsuzok());
			}
		}
		// azak is own x minus the other's x, taken from the other's parent when there is one; own
		// x 1 against 2 gives -1, a sidestep toward negative x.
		if (other.tag == "dusman" && mefta == false && koprudemi == false && suvar == false) {
			float azak;
				if(other.transform.parent !=null) 
				{
					azak = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
				}
				else 
				{ 
					azak = gameObject.transform.position.x - other.transform.position.x;
				}
				StartCoroutine(azkaykil(azak));
			}

		if (other.tag == "ates" && mefta == false && koprudemi == false  && suvar == false) {
			float azak;
				if(other.transform.parent !=null) 
				{
					azak = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
				}
				else 
				{ 
					azak = gameObject.transform.position.x - other.transform.position.x;
				}
			StartCoroutine(azkaykil(azak));
			}
		if (other.tag == "su" && mefta == false) {
			suvar = true;
				kv.velocity = new Vector3 (0f, 0f, ct.dur);
				Collider boks = gameObject.GetComponent<BoxCollider>();
				boks.enabled = false;
				if(mefta==false) {
				aniokc.SetBool ("suvar", true);
				backbox.SetActive(true);
				StartCoroutine(sonsuzok());
			}
    	}
		if (other.tag == "kopru" && mefta == false) {
			koprutrans = other.transform;
                koprudemi = true; 
                koprudekix = Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
						kv.position = new Vector3(koprudekix, 0.5f, kv.position.z);
		}
            if (other.tag == "kayik" && mefta == false)
            {
				koprutrans = other.transform;
                koprudemi = true; 
                koprudekix = Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
                kv.position = new Vector3(koprudekix, 0.3f, kv.position.z);
            }
		if (other.tag == "backbox" && mefta == false && suvar == false) {
			boxagirdi();
		}
		// Enters the suvar state like water, but keeps the BoxCollider and starts no sonsuzok
		// fire.
		if (other.tag == "halickayik" && mefta == false) {
			suvar = true;
			aniokc.SetBool("suvar", true);
            kv.velocity = new Vector3(0, 0, ct.dur);
			backbox.SetActive(true);
		}
		// Height 0.3 while inside, back to 0 on exit, both only while alive.
		if (other.tag == "rihtim" && mefta == false) {
                kv.position = new Vector3(kv.position.x, 0.3f, kv.position.z);
		}
    }

	void OnTriggerExit(Collider other) {
       if (other.tag == "rihtim" && mefta == false) {
            kv.position = new Vector3(kv.position.x, 0, kv.position.z);
		}
		// Tests suvar, not mefta, so a dead enemy still resets its turn and donuyor here.
		if (other.tag == "backbox" && suvar == false) {
				boxtancikti();
		}
		if (other.tag == "kopru" ) {
      		  koprudemi = false;
   			  kv.position = new Vector3(koprudekix, 0, kv.position.z);
			}
		if (other.tag == "kayik") {
		        koprudemi = false;
				kv.position = new Vector3(koprudekix, 0, kv.position.z);
		}
	}

    void boxagirdi()
    {

        manevra = 2f * -Mathf.Sign(transform.position.x);
        Vector3 sagikos = new Vector3(manevra, 0, ct.kos);
        if (mefta == false && suvar == false)
        {
            donuyor = true;
            kv.velocity = sagikos;
        }

        // The body turn also happens in the suvar state; only death skips it.
        if(mefta == false ) {
           donuyor = true;
            vucut.transform.rotation = Quaternion.AngleAxis(100f * manevra, Vector3.down);
        }

    }
    void boxtancikti()
    {
        Vector3 loterd = new Vector3(0, 0, ct.kos);

        if (mefta == false && suvar == false)
        {
            kv.velocity = loterd;
        }
        if (mefta == true)
        {
            loterd = new Vector3(0, 0, ct.dur);
        }
        if (suvar == true)
        {
            loterd = new Vector3(0, 0, ct.dur);
        }

        vucut.transform.rotation = Quaternion.AngleAxis(180f, Vector3.up);
        donuyor = false;
    }
    void enemydie()
    {
		SoundManager.instance.PlayRndConflict(annen.hitsoft);
		// Clearing suvar means a later backbox exit still reaches boxtancikti after death.
		suvar = false;
        mefta = true;
        aniokc.SetTrigger("mefta");
        Vector3 azm = new Vector3(0, 0, ct.dur);
        kv.velocity = azm;
        kapsul.enabled = false;
        annen.skorart(puan);
        annen.topkacan++;
    }
    IEnumerator azkaykil(float z)
    {
        // Sidestep away from the other object: negative z gives -2 on x, and Mathf.Sign(0) is 1,
        // so equal x gives +2.
        manevra = 2f * Mathf.Sign(z);
        Vector3 engels = new Vector3(manevra, 0, ct.kos);
        if (mefta == false && suvar == false)
        {
            kv.velocity = engels;
        }
        yield return new WaitForSeconds(0.3f);
        
        if (mefta == false && suvar == false)
        {
            kv.velocity = new Vector3(0, 0, ct.kos);
        }
        // After 0.3 s a live enemy that is not suvar runs straight again, and a dead one halts.
        if (mefta == true)
        {
            kv.velocity = new Vector3(0, 0, ct.dur);
        }
    }

}
