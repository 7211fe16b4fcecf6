/*
 * Runs a repeating approach-and-return cycle along z for this object and counts hits until it
 * dies. Update drives the cycle from the level's vladin flag and the z position. vladindir starts
 * an approach from z 48, vladkaldir sends the object back once z drops below 25, and vladdur stops
 * it past 48 and re-arms the next approach. OnTriggerEnter lowers hitcounter on hits tagged ok or
 * mizrak, and at zero it spawns the level's win zone and adds score.
 */
using UnityEngine;
using UnityEngine.UI;

public class vladshooter : MonoBehaviour
{
    private Rigidbody kv;
    public BoxCollider kolaydr;
    private Animator aniVlad;
    public GameObject partik;
    public ParticleSystem partici;
    public GameObject levelimiz;
    public Level46 lvl46;
    /// <summary>
    /// Ten hits are needed, and each one updates sayac.
    /// </summary>
    private int hitcounter = 10;
    /// <summary>
    /// freetodown allows one new approach until vladdur re-arms it. freetoup lets vladdur stop the
    /// return only after vladkaldir has started it.
    /// </summary>
    private bool freetodown = true;
    public Canvas sayaccanvas;
    private bool freetoup;
    public Text sayac;
    public Animator sayacanitor;
    private bool mefta;
    private oyunkontrol annen;
    // Start is called before the first frame update
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        kolaydr = GetComponent<BoxCollider>();
        aniVlad = GetComponent<Animator>();
        partici = partik.GetComponent<ParticleSystem>();
        kv.position = new Vector3(0, 0, 48);
        GameObject myGOinfo = GameObject.FindWithTag("GameController");
        annen = myGOinfo.GetComponent<oyunkontrol>();
        levelimiz = GameObject.FindWithTag("Level");
        lvl46 = levelimiz.GetComponent<Level46>();
    }

    // Update is called once per frame
    void Update()
    {
        if(mefta)
        {
            sayaccanvas.enabled = false;
        }
        if (annen.oyunbitti)
        {
            sayaccanvas.enabled = false;
        }
        // vladin is cleared as it is consumed, so one request starts one approach.
        if (lvl46.vladin == true && freetodown == true && mefta == false)
        {
            lvl46.vladin = false;
            freetodown = false;
            vladindir();
        }
        // Below z 25, vladkaldir runs every frame until the object climbs back over 25.
        if (kv.position.z < 25 && mefta == false)
        {
            vladkaldir();
        }
        if (kv.position.z > 48 && freetoup == true && mefta == false)
        {
            vladdur();
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ok")
        {
            SoundManager.instance.PlayRndConflict(annen.hitHard);
            hitcounter--;
            sayac.text = "" + hitcounter;
            sayacanitor.SetTrigger("sisir");
            partici.Play();
            if (hitcounter == 0)
            {
                mefta = true;
                kolaydr.enabled = false;
                aniVlad.SetTrigger("mefta");
                kv.velocity = new Vector3(0, 0, ct.dur);
                Instantiate(lvl46.winzone);
                sayac.text = "0";
                annen.skorart(1000);
                annen.kiaatli = annen.kiaatli + 1;
            }
        }
        // Same handling as ok hits, without the sound.
        if (other.tag == "mizrak")
        {
            hitcounter--;
            sayac.text = "" + hitcounter;
            sayacanitor.SetTrigger("sisir");
            partici.Play();
            if (hitcounter == 0)
            {
                mefta = true;
                kolaydr.enabled = false;
                aniVlad.SetTrigger("mefta");
                kv.velocity = new Vector3(0, 0, ct.dur);
                Instantiate(lvl46.winzone);
                sayac.text = "0";
                annen.skorart(1000);
                annen.kiaatli = annen.kiaatli + 1;
            }
        }
    }


    private void vladindir()
    {
        aniVlad.SetFloat("hizlan",.5f);
        // The start x is random in -4 to 4, and the sideways drift points back toward x 0; for
        // example, ye = 3 gives an x velocity of -0.8.
        float ye = Random.Range(-4f, 4f);
        kv.position = new Vector3(ye, 0, 48);
        if (ye > 0)
        {
            kv.velocity = new Vector3(-.8f, 0, ct.dur);
        }
    else { kv.velocity = new Vector3(.8f, 0, ct.dur); }
    }

    private void vladkaldir()
    {
        freetoup = true;
        aniVlad.SetFloat("hizlan", 1);
        kv.velocity = new Vector3(0,0,7);
    }

    private void vladdur()
    {
        freetoup = false;
        kv.velocity = new Vector3(0, 0, 0);
        freetodown = true;
    }

}
