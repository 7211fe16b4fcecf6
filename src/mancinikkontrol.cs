/*
 * Moves the object at a constant z velocity and plays one timed firing sequence on two animators,
 * three particle systems and a sound, ending with bazyer enabled. Objects tagged "ok" or
 * "dusmanok" that enter its trigger are destroyed, and contact with "collectshutter" switches
 * bazyer off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mancinikkontrol : MonoBehaviour
{
    public GameObject eskiyasi;
    /// <summary>
    /// This and mancanim are replaced in Start by the Animators on eskiyasi and mancinigi, so
    /// values set in the inspector are not kept.
    /// </summary>
    public Animator eskianim;
    public GameObject mancinigi;
    public Animator mancanim;
    public GameObject gulleatma;
    public GameObject tozatma;
    public GameObject alevalanyer;
    public GameObject bazyer;
    public GameObject ateszemincollider;

    ParticleSystem gullesistem;
    ParticleSystem tozsistem;
    ParticleSystem alevsistem;


    Rigidbody kv;
    // Start is called before the first frame update
    void Start()
    {
        gullesistem = gulleatma.GetComponent<ParticleSystem>();
        tozsistem = tozatma.GetComponent<ParticleSystem>();
        alevsistem = alevalanyer.GetComponent<ParticleSystem>();

        eskianim = eskiyasi.GetComponent<Animator>();
        mancanim = mancinigi.GetComponent<Animator>();

        kv = GetComponent<Rigidbody>();
        Vector3 hiz = new Vector3(0f, 0f, ct.dur);
        kv.velocity = hiz;

        StartCoroutine(veratesi());
    }


    
    /// <summary>
    /// Runs once. With a random start of 0.15 s, for example, "kaldir" fires at 0.15 s, the launch
    /// trigger and both particle bursts at 0.25 s, flames and bazyer at 0.80 s, and the sound at
    /// 0.90 s.
    /// </summary>
    IEnumerator veratesi()
    {
        yield return new WaitForSeconds(Random.Range(.1f, .2f));
        eskianim.SetTrigger("kaldir");
        yield return new WaitForSeconds(.1f);

        mancanim.SetTrigger("asdasd");
        gullesistem.Play();
        tozsistem.Play();

        yield return new WaitForSeconds(.55f);
        alevsistem.Play();

        bazyer.SetActive(true);
        yield return new WaitForSeconds(.1f);

        // ateş sesi çalacak
        SoundManager.instance.playRocket();


    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ok")
        {
            Destroy(other.gameObject);
        }
        if (other.tag == "dusmanok")
        {
            Destroy(other.gameObject);
        }

        if (other.tag == "collectshutter")
        {
            bazyer.SetActive(false);
        }


    }


}
