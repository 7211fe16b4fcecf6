/*
 * An archer that moves with z velocity ct.dur and, while alive, fires a projectile every siklik
 * seconds through a delayed attack routine. An ok, mizrak or oyuncu hit kills it with a sound,
 * puan points and one kiaokcu count on the oyunkontrol found by the GameController tag. An ates
 * hit kills it with no sound or score. Death sets mefta, the Animator flag of the same name, and
 * disables the capsule collider so no further triggers arrive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OkcuSiperli : MonoBehaviour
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
    public int puan;
    private void Awake()
    {
        aniokc = GetComponent<Animator>();
    }

    void Start()
    {
        kv = GetComponent<Rigidbody>();
        kapsul = GetComponent<CapsuleCollider>();
        aniokc.SetBool("mefta",false);
        GameObject gameController =
        GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<oyunkontrol>();
        mizefekt.SetActive(false);
        Vector3 ztut = new Vector3 (0,0,ct.dur);
        kv.velocity = ztut;
    }

    void Update()
    {   
        // The next shot time is set before the routine starts, so shots stay siklik apart even
        // though each takes up to 0.65 s to land. A siklik below that lets routines overlap.
        if (Time.time > zaman && !mefta) {
        zaman = Time.time + siklik;
        StartCoroutine(okat());
        }
    }
    IEnumerator okat(){
        yield return new WaitForSeconds(Random.Range(0.0f,0.3f));
        // mefta is checked after each wait, so an archer killed mid-wind-up neither animates nor
        // fires.
        if (mefta) yield break;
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
            enemydie();
           mizefekt.SetActive(true);
        }
        if (other.tag == "oyuncu" && !mefta){
            enemydie();
        }
        if (other.tag == "ates" && !mefta){
            mefta = true;
            aniokc.SetBool("mefta",true);
            kapsul.enabled = false;
        }
    }
    void enemydie(){
        SoundManager.instance.PlayRndConflict(annen.hitsoft);
        mefta = true;
            aniokc.SetBool("mefta",true);
            kapsul.enabled = false;
            annen.skorart(puan);
            annen.kiaokcu += 1;
    }
}
