/*
 * Moves a walker forward along z on its Rigidbody and reacts to tagged triggers. A hit from an ok,
 * mizrak or oyuncu object runs kesiszort once. kesiszort stops the walker, plays its death
 * trigger, particle and a sound, retags it dead, and calls OyunLose on the oyunkontrol under the
 * GameController tag unless its pc is ghosted. An engel contact halts it and shows backbox, while
 * dusman and backbox contacts make it step sideways. The mefta and suvar flags are shared by every
 * handler and gate each velocity change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KesisWalker : MonoBehaviour
{
    private Rigidbody kv;
    Animator anikes;
    /// <summary>
    /// Set once a lethal hit is handled; every trigger branch needs it false, so a second hit
    /// cannot run kesiszort again.
    /// </summary>
    public bool mefta;

    public GameObject dmgyeefekt;
    ParticleSystem dmgparticle;

    public oyunkontrol annen;

    public GameObject vucut;

    /// <summary>
    /// A standing walker keeps the plain ct.dur z speed, never gets the walking animation and never
    /// starts the dusman sidestep.
    /// </summary>
    public bool duran;

    /// <summary>
    /// Set when an engel stops the walker; from then on dusman and backbox contacts are ignored.
    /// </summary>
    public bool suvar;

    /// <summary>
    /// Last sideways speed, always 1.5 or -1.5, also used to turn vucut in boxagirdi.
    /// </summary>
    public float manevra;
    public GameObject backbox;

    void Awake()
    {
        anikes = GetComponentInChildren<Animator>();
    }

    // Start is called before the first frame update
    void Start()
    {
        suvar = false;
        mefta = false;
        kv = GetComponent<Rigidbody>();

        GameObject levelacrobat = GameObject.FindWithTag("GameController");
        annen = levelacrobat.GetComponent<oyunkontrol>();

        dmgparticle = dmgyeefekt.GetComponent<ParticleSystem>();

        // Walkers move 0.7 slower along z than ct.dur, so if ct.dur were 5 they would get 4.3,
        // while standing walkers get ct.dur itself.
        Vector3 walkspeed = new Vector3(0,0, ct.dur - 0.7f);

        if(duran)
        {
            walkspeed.z = ct.dur;
        }

        kv.velocity = walkspeed;
        // Stays hidden until an engel stop turns it on.
        backbox.SetActive(false);

        if(!duran)
            anikes.SetBool("iswalker",true);
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "ok" && mefta == false)
        {
            mefta = true; 
            suvar = false;
            Destroy(other.gameObject);
            kesiszort();
        }

        if(other.tag == "mizrak" && mefta == false)
        {
            mefta = true; 
            kesiszort();
        }

        if(other.tag == "oyuncu" && mefta == false)
        {
            mefta = true;
            kesiszort();
        }

        if(other.tag == "engel" && mefta == false)
        {
            kv.velocity = new Vector3(0,0, ct.dur);

            if(!mefta)
            {
                suvar = true;
                anikes.SetBool("iswalker",false);
                anikes.SetBool("hasstopped",true);
                backbox.SetActive(true);    
            }

            // Turning off this BoxCollider stops it from raising further trigger contacts.
            Collider kvc = gameObject.GetComponent<BoxCollider>();
            kvc.enabled = false;
        }

        if(other.tag == "dusman" && mefta == false && !suvar)
        {
            float alphal;

            // The offset is taken from the other object's parent when it has one; its sign picks
            // which way azkaykil steps.
            if(other.transform.parent != null)
            {
                alphal = gameObject.transform.position.x - other.transform.parent.gameObject.transform.position.x;
            }
            else
            {
                alphal = gameObject.transform.position.x - other.transform.position.x;
            }

            if(!duran)
                StartCoroutine(azkaykil(alphal));
            

        }

        if(other.tag == "backbox" && mefta == false && !suvar)
        {
           boxagirdi();

        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.tag == "backbox" && !suvar)
        {
           boxtancikti();
        }
    }

    void kesiszort()
    {
        SoundManager.instance.PlayRndConflict(annen.hitsoft);
        kv.velocity = new Vector3(0,0,ct.dur);
        anikes.SetTrigger("mefta");
        dmgparticle.Play();
        gameObject.tag = "dead";
        
        if(!annen.pc.ghosted)
        {
            annen.OyunLose();
        }

    }

    void boxagirdi()
    {
        // Steps toward x = 0: at x = 2 manevra is -1.5, and at x = -2 it is 1.5. Mathf.Sign(0) is
        // 1, so at exactly 0 it is -1.5, and the body turns by 100 times manevra, 150 degrees
        // either way.
        manevra = 1.5f * -Mathf.Sign(transform.position.x);
        Vector3 engels = new Vector3(manevra,0,ct.dur - 0.7f);
        
        if(!mefta && !suvar && !duran)
        {
            kv.velocity = engels;
        }
        if(!mefta)
            vucut.transform.rotation = Quaternion.AngleAxis(100 * manevra, Vector3.up);
    }

    void boxtancikti()
    {
        Vector3 engels = new Vector3(0,0,ct.dur - 0.7f);
        
        if(!mefta && !suvar && !duran)
        {
            kv.velocity = engels;
        }

        if(mefta)
        {
            engels = new Vector3(0,0,ct.dur);
        }

        if(suvar)
        {
            engels = new Vector3(0,0,ct.dur);
        }

        // The body is turned back to 180 degrees about down whatever the flags are.
        vucut.transform.rotation = Quaternion.AngleAxis(180, Vector3.down);
    }

    IEnumerator azkaykil(float z)
    {
        // z is own x minus the other's x, so the walker moves away from it; an exact match counts
        // as positive and steps to +x.
        manevra = 1.5f * Mathf.Sign(z);

        Vector3 engels = new Vector3(manevra,0,ct.dur - 0.7f);
        if(!mefta && !suvar)
        {
            kv.velocity = engels;
        }
        // After 0.3 s the sideways part is dropped unless the walker was stopped meanwhile; one
        // killed during the wait is set to the plain ct.dur speed.
        yield return new WaitForSeconds(0.3f);
        Vector3 engel = new Vector3(0,0,ct.dur - 0.7f);
        

        if(!mefta && !suvar)
        {
            kv.velocity = engel;
        }

        if(mefta)
        {
            kv.velocity = new Vector3(0,0,ct.dur);
        }

    }

}
