/*
 * Handles a unit that moves along z at ct.dur (-17) and stops reacting after its first hit. ok,
 * mizrak and oyuncu contacts go through enemydie, which latches mefta, disables the capsule
 * collider and reports score to the oyunkontrol on the GameController object; ok objects are also
 * destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PiyadeSabit : MonoBehaviour {

    Rigidbody kv;
    Animator animiz;
    public bool mefta;
    public GameObject okyeefekt;
    public GameObject mizefekt;
    public oyunkontrol annen;
    CapsuleCollider kapsul;

    void Awake()
    {

        animiz = GetComponent<Animator>();

    }
    void Start()
    {


        kv = GetComponent<Rigidbody>();
        kapsul = GetComponent<CapsuleCollider>();
        animiz.SetBool("mefta", false);
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        annen = gameControllerObject.GetComponent<oyunkontrol>();

        mizefekt.SetActive(false);
        Vector3 movement = new Vector3(0.0f, 0.0f, ct.dur);
        kv.velocity = movement;

    }


    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "ok" && mefta == false)
        {
            Destroy(other.gameObject);
            enemydie();
            okyeefekt.SetActive(true);
        }

        if (other.tag == "mizrak" && mefta == false)
        {
            enemydie();
            mizefekt.SetActive(true);
        }

        if (other.tag == "oyuncu" && mefta == false)
        {
            enemydie();
        }

        if (other.tag == "rihtim" && mefta == false)
        {
            // Only raises y to 0.3; nothing here lowers it again.
            kv.position = new Vector3(kv.position.x, 0.3f, kv.position.z);

        }



    }

    /// <summary>
    /// Awards 10 points per unit, five fewer than the runner's piyadezort; latching mefta blocks
    /// any later scoring from further triggers.
    /// </summary>
    void enemydie()
    {
        SoundManager.instance.PlayRndConflict(annen.hitsoft);        
        mefta = true;
        kapsul.enabled = false;
        animiz.SetBool("mefta", true);
        annen.skorart(10);
        annen.kiamiz++;
    }


}
