/*
 * A single archer that moves with z velocity ct.dur and fires dusmanoku from dusmanokbelir every
 * siklik seconds while alive. An ok, mizrak or oyuncu hit kills it for 20 points and one kiaokcu
 * count on the oyunkontrol found by the GameController tag. A rihtim contact only sets its height
 * to 0.3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OkcuTek : MonoBehaviour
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
        if (Time.time > zaman && !mefta) {
        zaman = Time.time + siklik;
        StartCoroutine(okat());
        }
    }
    IEnumerator okat(){
        // A random wait of up to 0.6 s keeps archers with the same siklik from firing in step.
        yield return new WaitForSeconds(Random.Range(0.0f,0.6f));
        // The attack trigger is set without a mefta check; only the spawn below is skipped for a
        // dead archer.
        aniokc.SetTrigger("saldir");
        yield return new WaitForSeconds(0.35f);
        if (!mefta) Instantiate(dusmanoku,dusmanokbelir.position,dusmanokbelir.rotation);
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
        if (other.tag == "rihtim" && !mefta){
            // Only the height changes; the archer stays alive and keeps firing.
            kv.position = new Vector3(kv.position.x, 0.3f, kv.position.z);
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
