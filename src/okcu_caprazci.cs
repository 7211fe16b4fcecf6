/*
 * An archer that turns about y at start by an angle taken from its spawn position and scaled by
 * ayar. It moves with z velocity ct.dur and fires dusmanoku every siklik seconds while alive. An
 * ok, mizrak or oyuncu hit kills it for 30 points and one kiaokcu count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class okcu_caprazci : MonoBehaviour
{
    [Range(0,3)]public float ayar;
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
    Vector3 ilkyer;
    private void Awake()
    {
        aniokc = GetComponent<Animator>();
    }

    void Start()
    {
        ilkyer = gameObject.transform.position;
        kv = GetComponent<Rigidbody>();
        kapsul = GetComponent<CapsuleCollider>();
        aniokc.SetBool("mefta",false);
        GameObject gameController =
        GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<oyunkontrol>();
        mizefekt.SetActive(false);
        Vector3 fd = new Vector3(0,0,ct.dur);
        kv.velocity = fd;
        // The angle is measured from the z axis to the spawn point. For example, x = 5 and z = 10
        // give 0.464 rad, 26.6 degrees, and ayar = 2 doubles that to 53.1. With z = 0, the float
        // division gives an infinity, so the angle becomes ±90 degrees times ayar.
        float tarctan = Mathf.Atan(ilkyer.x/ilkyer.z);
        gameObject.transform.eulerAngles = new Vector3 (0, tarctan*(180/Mathf.PI)*ayar, 0);
    }

    void Update()
    {   
        if (Time.time > zaman && !mefta) {
        zaman = Time.time + siklik;
        StartCoroutine(okat());
        }
    }
    IEnumerator okat(){
        // A random wait of up to 0.6 s keeps archers with the same siklik from firing in step.
        // Only the spawn, not the trigger, checks mefta.
        yield return new WaitForSeconds(Random.Range(0.0f,0.6f));
        aniokc.SetTrigger("saldir");
        yield return new WaitForSeconds(0.35f);
        if (mefta) yield break;
        Instantiate(dusmanoku,dusmanokbelir.position,dusmanokbelir.rotation);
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
        mefta = true;
        kapsul.enabled = false;
        aniokc.SetBool("mefta",true);
        annen.skorart(30);
         annen.kiaokcu += 1;
    }
}
