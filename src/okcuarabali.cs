/*
 * An archer riding with the same (-5, 0, ct.dur) velocity as okcuaraba. It fires every siklik
 * seconds straight from Update and dies to ok, mizrak or oyuncu hits for 20 points and one kiaokcu
 * count.
 */
using UnityEngine;

public class okcuarabali : MonoBehaviour
{
    Rigidbody kv;
    Animator aniokc;
    public bool mefta;
    public GameObject okyeefekt;
    public GameObject mizefekt;
    CapsuleCollider kapsul;
    public oyunkontrol annen;
    public GameObject dusmanoku;
    public Transform dusmanokbelir;
    float zamanart;
    public float zaman;
    public float siklik;
    private void Awake()
    {
        aniokc = GetComponent<Animator>();
    }

    void Start()
    {
        // The inspector value of zaman becomes a delay from Start. For example, zaman = 2 with
        // Start at 10 s gives the first shot just after 12 s.
        zaman = zaman + Time.time;
        kv = GetComponent<Rigidbody>();
        kapsul = GetComponent<CapsuleCollider>();
        aniokc.SetBool("mefta",false);
        GameObject gameController =
        GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<oyunkontrol>();
        mizefekt.SetActive(false);
        Vector3 ztut = new Vector3 (-5,0,ct.dur);
        kv.velocity = ztut;
    }

    void Update()
    {
        if (Time.time > zaman && !mefta){
            
            // The trigger and the projectile happen in the same frame, with no random wait or
            // wind-up before the shot.
            aniokc.SetTrigger("saldir");
            Instantiate(dusmanoku,dusmanokbelir.position,dusmanokbelir.rotation);
            zaman = Time.time + siklik;
        }
    }
    private void OnTriggerEnter(Collider other){
        if (other.tag == "ok" && !mefta){
            enemydie();
            Destroy(other.gameObject);
            okyeefekt.SetActive(true);
        }
         if (other.tag == "mizrak" && !mefta){
           mizefekt.SetActive(true);
           enemydie();
        }
        if (other.tag == "oyuncu" && !mefta){
            enemydie();
        }
        
    }
    void enemydie(){
        SoundManager.instance.PlayRndConflict(annen.hitsoft);
        kapsul.enabled = false;
            mefta = true;
            aniokc.SetBool("mefta",true);
            annen.skorart(20);
            annen.kiaokcu += 1;
    }
}
