/*
 * Moves a rocket along its local up axis at speed kuvvet. On its first trigger contact with an
 * object tagged "engel" or "dusman" it explodes: it shows the explo object, redirects to -20 on z,
 * hides its mesh and trail, plays the rocket sound, grows its sphere collider by 4, and destroys
 * itself after one second.
 */
using UnityEngine;
using System.Collections;

public class firlaticiroket : MonoBehaviour {

	Rigidbody ork;
	public float kuvvet;
    public GameObject explo;
    SphereCollider sfer;
    TrailRenderer treyci;
    MeshRenderer mesci;

    /// <summary>
    /// Set at the start of growsize, so later contacts during the explosion second do not restart
    /// it.
    /// </summary>
    bool expldd;

    // Use this for initialization

    void Awake () {

        explo.SetActive(false);
    }

	void Start () {

        treyci = GetComponentInChildren<TrailRenderer>();
        mesci = GetComponent<MeshRenderer>();

		ork = GetComponent<Rigidbody> ();
        sfer = GetComponent<SphereCollider>();
		ork.velocity = transform.up * kuvvet;

	}


    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "engel" && !expldd)
        {
            StartCoroutine(growsize());
        }

        if (other.tag == "dusman" && !expldd)
        {
            StartCoroutine(growsize());
        }
    }

    IEnumerator growsize()
    {
        expldd = true;
        explo.SetActive(true);
        ork.velocity = new Vector3(0, 0, -20);
        mesci.enabled = false;
        treyci.enabled = false;
        SoundManager.instance.playRocket();


        // The radius grows by 4 units for the remaining second, so the trigger sphere covers more
        // nearby colliders.
        sfer.radius = sfer.radius + 4;

        yield return new WaitForSeconds(1f);

        Destroy(gameObject);

    }
	
}
