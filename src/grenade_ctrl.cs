/*
 * Launches a grenade from one unit above the object tagged oyuncu and steers it each frame along a
 * curve. When it drops below y 0.5, it detonates once: it hides resmi, enables the child
 * BoxCollider, plays the sound and starts destroyself. destroyself turns the collider and smoke
 * off after 1 s and removes the object 0.3 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class grenade_ctrl : MonoBehaviour
{
    public Transform grennok;
    private Rigidbody rb;
    public float kuvvet;

    float x;
    float y;

    public GameObject expOBJ;
    public GameObject smokeTrail;
    public GameObject resmi;

    public AudioSource audioSource;

    Collider kolaydr;
    public float ayar1;

    bool patladi;
    bool init;

    // Start is called before the first frame update
    void Start()
    {
        expOBJ.SetActive(false);
        smokeTrail.SetActive(false);
        kolaydr = GetComponentInChildren<BoxCollider>();
        kolaydr.enabled = false;

        rb = GetComponent<Rigidbody>();
        GameObject oyuncu = GameObject.FindWithTag("oyuncu");
        grennok = oyuncu.transform;
        rb.position = new Vector3(grennok.position.x, grennok.position.y + 1f, grennok.position.z);

        init = true;
        smokeTrail.SetActive(true);
        rb.velocity = new Vector3(0, 1, 1) * kuvvet;
    }

    // Update is called once per frame
    void Update()
    {
        //trajectory: y = -x^2 + 2x + 0.2

        y = -x * x + 2 * x + 0.2f;
        // y is taken before x grows by ayar1 each frame. It is 0.2 at x = 0, peaks at 1.2 at x = 1
        // and turns negative past about x = 2.1, which is what brings the grenade down.
        x = x + ayar1;

        // expOBJ is shown once the grenade falls below 1, ahead of the blast at 0.5.
        if (transform.position.y < 1 && !patladi && init)
        {
            expOBJ.SetActive(true);
        }

        // Above 0.5 the velocity is rebuilt every frame from the curve, with z fixed at 2.5 times
        // kuvvet.
        if(transform.position.y >= 0.5f)
            rb.velocity = new Vector3(0, y, 2.5f) * kuvvet;
        else
        {
            if(!patladi)
            {
                // patladi lets the detonation branch run only once; after it the body moves along
                // -z at 12.
                patladi = true;
                rb.velocity = new Vector3(0, 0, -12);
                resmi.SetActive(false);
                kolaydr.enabled = true;
                audioSource.Play();
                StartCoroutine(destroyself());
            }

        }
            
    }

    IEnumerator destroyself()
    {
        yield return new WaitForSeconds(1);
        smokeTrail.SetActive(false);
        kolaydr.enabled = false;
        yield return new WaitForSeconds(0.3f);
        Destroy(this.gameObject);
    }
}
