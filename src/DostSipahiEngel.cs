/*
 * Moves an obstacle along z at speed ct.dur, with a random yaw on bodtorot, and ends the game the
 * first time it is hit. A trigger from an object tagged "ok", "mizrak" or "oyuncu" sets mefta and
 * runs kesiszort. That method plays a sound, retags tagtoremove as "dead", sets the animator's
 * "mefta" bool, plays the particles and calls annen.OyunLose().
 */
using UnityEngine;

public class DostSipahiEngel : MonoBehaviour {
    public GameObject bodtorot;
    public GameObject tagtoremove;
    private Rigidbody kv;
    private Animator sipahianimator;
    private ParticleSystem partici;
    private oyunkontrol annen;
    private  bool mefta;
    
    void Start () {

        mefta = false;
        kv = GetComponent<Rigidbody>();
        Vector3 mvm = new Vector3(0, 0, ct.dur);
        kv.velocity = mvm;

        // With two int arguments Random.Range returns an int from 0 to 359, which is then widened
        // to float.
        float aci = Random.Range(0, 360);
        bodtorot.transform.eulerAngles = new Vector3(0, aci, 0);

        GameObject anneob = GameObject.FindWithTag("GameController");
        annen = anneob.GetComponent<oyunkontrol>();

        sipahianimator = GetComponentInChildren<Animator>();
        partici = GetComponentInChildren<ParticleSystem>();

    }

    private void OnTriggerEnter(Collider other)
    {
        // mefta guards all three tags, so only the first contact counts; only an "ok" collider is
        // destroyed.
        if(other.tag == "ok" && mefta == false)
        {
            mefta = true;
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
    }

    private void kesiszort()
    {
        SoundManager.instance.PlayRndConflict(annen.hitsoft);
        tagtoremove.tag = ("dead");
        sipahianimator.SetBool("mefta", true);
        partici.Play();

        annen.OyunLose();
    }
}
