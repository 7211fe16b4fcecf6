/*
 * Drives a runner that moves along negative z and reacts to the tag of each trigger it touches.
 * Enter and exit handlers share three flags: mefta latches on the first hit and blocks every later
 * reaction, suvar stops sidestepping and steering, and koprudemi marks a kopru or kayik crossing
 * that suppresses obstacle avoidance. Hits go through piyadezort to the scene's oyunkontrol for
 * sound and score. Side obstacles start azkaykil for a brief sidestep, and backbox zones call
 * boxagirdi and boxtancikti to steer and then straighten.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PiyadeKosan : MonoBehaviour
{

    Rigidbody kv;
    Animator animiz;
    public bool mefta;
    public GameObject okyeefekt;
    public GameObject mizefekt;
    CapsuleCollider kapsul;

    public oyunkontrol annen;

    public GameObject vucut;
    public bool suvar;
    public float manevra;
    bool koprudemi;
    bool rihtimdami;
    public Transform koprutrans;
    public float koprudekix;
    public GameObject backbox;

    /// <summary>
    /// The Animator is cached in Awake, which runs before Start, so the SetBool call in Start
    /// already has it.
    /// </summary>
    void Awake()
    {

        animiz = GetComponent<Animator>();



    }

    void Start()
    {
        suvar = false;
        rihtimdami = false;
        mefta = false;
        kapsul = GetComponent<CapsuleCollider>();
        kv = GetComponent<Rigidbody>();
        animiz.SetBool("mefta", false);
        // Needs an object tagged GameController that carries oyunkontrol, or the GetComponent call
        // throws.
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        annen = gameControllerObject.GetComponent<oyunkontrol>();

        mizefekt.SetActive(false);
        // ct.kos is -19 on z, a little faster than the ct.dur of -17 used once hit or once suvar
        // is set.
        Vector3 movement = new Vector3(0.0f, 0.0f, ct.kos);
        kv.velocity = movement;
        backbox.SetActive(false);

    }




    void OnTriggerEnter(Collider other)
    {

        // Each branch needs mefta false, so only the first hit counts; the hit tags differ only in
        // which effect they show and whether the hitting object is destroyed.
        if (other.tag == "ok" && mefta == false)
        {
            mefta = true;
            suvar = false;
            Destroy(other.gameObject);
            kapsul.enabled = false;
            animiz.SetBool("mefta", true);
            okyeefekt.SetActive(true);
            piyadezort();

        }

        if (other.tag == "mizrak" && mefta == false)
        {
            mefta = true;
            mizefekt.SetActive(true);
            animiz.SetBool("mefta", true);
            kapsul.enabled = false;
            piyadezort();
        }

        if (other.tag == "oyuncu" && mefta == false)
        {
            mefta = true;
            animiz.SetBool("mefta", true);
            kapsul.enabled = false;
            piyadezort();
        }

        // KAMYON
        if (other.tag == "engel" && mefta == false && koprudemi == false)
        {
            // Drops to ct.dur and sets suvar, after which sidestepping and backbox steering are
            // ignored; the object needs a BoxCollider, which is then switched off so it no longer
            // produces contacts.
            kv.velocity = new Vector3(0.0f, 0.0f, ct.dur);
            if (mefta == false)
            {
                suvar = true;
                animiz.SetBool("suvar", true);                                
                backbox.SetActive(true);
            }
            var bc = gameObject.GetComponent<BoxCollider>();
            bc.enabled = false;

        }


        // PİYADE
        if (other.tag == "dusman" && mefta == false && koprudemi == false && suvar == false)
        {
            // kacx is this x minus the obstacle's x, using its parent when it has one; e.g. self
            // at 1.0 and obstacle at 2.5 give -1.5, so azkaykil steers toward negative x, away
            // from it.
            float kacx;
            if (other.transform.parent != null)
            {
                kacx = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
            }
            else { kacx = gameObject.transform.position.x - other.transform.position.x; }

            StartCoroutine(azkaykil(kacx));
        }


        // HALKATLI OKÇU
        if (other.tag == "ates" && mefta == false && koprudemi == false && suvar == false)
        {
            // Same sidestep as the dusman branch, for ates objects.
            float kacx;
            if (other.transform.parent != null)
            {
                kacx = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
            }
            else { kacx = gameObject.transform.position.x - other.transform.position.x; }

            StartCoroutine(azkaykil(kacx));
        }


        // Unlike engel, su does not check koprudemi and leaves the BoxCollider enabled.
        if (other.tag == "su" && mefta == false)
        {
            suvar = true;
            animiz.SetBool("suvar", true);
            kv.velocity = new Vector3(0.0f, 0.0f, ct.dur);            
            backbox.SetActive(true);
        }

        if (other.tag == "kopru" && mefta == false)
        {
            koprutrans = other.transform;
            koprudemi = true;
            // Picks a random x within 0.6 of the centre, e.g. centre 2.0 gives 1.4 to 2.6, and
            // stores it so leaving puts the runner back at that same x at height 0.
            koprudekix = UnityEngine.Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
            kv.position = new Vector3(koprudekix, 0.5f, kv.position.z);

        }

        if (other.tag == "kayik" && mefta == false)
        {
            koprutrans = other.transform;
            koprudemi = true;
            koprudekix = UnityEngine.Random.Range(other.transform.position.x - 0.6f, other.transform.position.x + 0.6f);
            // Same as kopru, but raised to 0.3 instead of 0.5.
            kv.position = new Vector3(koprudekix, 0.3f, kv.position.z);
        }

        if (other.tag == "backbox" && mefta == false && suvar == false)
        {
            boxagirdi();
        }

        if (other.tag == "halickayik" && mefta == false)
        {
            suvar = true;
            animiz.SetBool("suvar", true); 
            kv.velocity = new Vector3(0.0f, 0.0f, ct.dur);
            backbox.SetActive(true);

        }

        if (other.tag == "rihtim" && mefta == false)
        {
            rihtimdami = true;
            // The matching exit returns y to 0.
            kv.position = new Vector3(kv.position.x, 0.3f, kv.position.z);

        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "rihtim" && mefta == false)
        {
            rihtimdami = false;
            kv.position = new Vector3(kv.position.x, 0f, kv.position.z);

        }

        // This exit checks suvar but not mefta, so boxtancikti still resets the body rotation
        // after a hit.
        if (other.tag == "backbox" && suvar == false)
        {
            boxtancikti();
        }

        // Bridge exits do not check mefta, so even a hit runner is put back at koprudekix with y
        // 0.
        if (other.tag == "kopru")
        {
            koprudemi = false;
            kv.position = new Vector3(koprudekix, 0f, kv.position.z);
        }

        if (other.tag == "kayik")
        {
            koprudemi = false;
            kv.position = new Vector3(koprudekix, 0f, kv.position.z);
        }

    }


    /// <summary>
    /// Every hit branch calls this after latching mefta, so the score rises by 15 once per runner;
    /// setting velocity to ct.dur replaces any sidestep in progress.
    /// </summary>
    void piyadezort()
    {
        SoundManager.instance.PlayRndConflict(annen.hitsoft);
        kv.velocity = new Vector3(0.0f, 0.0f, ct.dur);
        annen.skorart(15);
        annen.kiamiz++;
    }

    void boxagirdi()
    {

        // Steers toward x = 0: at x 3 the sign is 1 and manevra is -2, giving velocity (-2, 0,
        // -19); Mathf.Sign returns 1 at exactly 0, so a centred runner goes toward negative x. The
        // body turns by 100 times manevra degrees about Vector3.down, e.g. -200 for manevra -2.
        manevra = 2.0f * -Mathf.Sign(this.transform.position.x);                    
        Vector3 movement = new Vector3(manevra, 0.0f, ct.kos);
        if (mefta == false && suvar == false)
        {
            kv.velocity = movement;
        }

        if (mefta == false)
        {
            vucut.transform.rotation = Quaternion.AngleAxis(100 * manevra, Vector3.down);
        }

    }
    void boxtancikti()
    {
        // Straightens to ct.kos only when neither flag is set, then always turns the body to face
        // 180 degrees about the up axis.
        Vector3 movement = new Vector3(0.0f, 0.0f, ct.kos);
        if (mefta == false && suvar == false)
        {
            kv.velocity = movement;
        }

        if (mefta == true)
        {
            movement = new Vector3(0.0f, 0.0f, ct.dur);
        }

        if (suvar == true)
        {
            movement = new Vector3(0.0f, 0.0f, ct.dur);
        }

        vucut.transform.rotation = Quaternion.AngleAxis(180, Vector3.up);


    }

    IEnumerator azkaykil(float z)
    {

        // manevra is plus or minus 2 following the sign of the offset, so the sidestep speed in x
        // does not depend on distance. After 0.3 s the runner straightens to ct.kos if still
        // unflagged, or drops to ct.dur if mefta was latched meanwhile; if only suvar was set, the
        // velocity that branch gave is kept.
        manevra = 2.0f * Mathf.Sign(z);
        Vector3 engels = new Vector3(manevra, 0.0f, ct.kos);
        if (mefta == false && suvar == false)
        {
            kv.velocity = engels;
        }
        yield return new WaitForSeconds(0.3f);
        if (mefta == false && suvar == false)
        {
            kv.velocity = new Vector3(0.0f, 0.0f, ct.kos);
        }

        if (mefta == true)
        {
            kv.velocity = new Vector3(0.0f, 0.0f, ct.dur);
        }

    }

}
