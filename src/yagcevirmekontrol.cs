/*
 * Plays a timed sequence once per object. Start caches the particle systems and animators, then a
 * coroutine fires two animator triggers and starts the oil particles. It then plays the audio
 * unless ct.hasGameEnd is set, starts the flame particles and activates bazyer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class yagcevirmekontrol : MonoBehaviour
{

    public GameObject eskiyasi;
    public Animator eskianim;
    public GameObject kazani;
    public Animator kazananim;

    public GameObject yagdokulme;
    public GameObject alevalanyer;
    public GameObject bazyer;
    public GameObject ateszemincollider;
    ParticleSystem yagsistem;
    ParticleSystem alevsistem;

    public AudioSource audioSource;

    void Start()
    {
        yagsistem = yagdokulme.GetComponent<ParticleSystem>();
        alevsistem = alevalanyer.GetComponent<ParticleSystem>();
        // Reassigns the public Animator fields from their GameObjects, replacing any values set in
        // the inspector.
        eskianim = eskiyasi.GetComponent<Animator>();
        kazananim = kazani.GetComponent<Animator>();
        StartCoroutine(veratesi());
    }

    IEnumerator veratesi()
    {
        yield return new WaitForSeconds(Random.Range(0, 1));

        eskianim.SetTrigger("kaldir");

        yield return new WaitForSeconds(0.4f);
        kazananim.SetTrigger("kazandon");
        yagsistem.Play();
        yield return new WaitForSeconds(0.8f);

        if (ct.hasGameEnd == false)
        {
            audioSource.Play();
        }
        
        alevsistem.Play();

        bazyer.SetActive(true);
    }

}
