/*
 * Gives the rigidbody a z velocity of ct.dur and a random size, destroys colliders tagged "ok" or
 * "dusmanok" that enter its trigger, and deactivates itself when leaving a "collectshutter"
 * trigger.
 */
using UnityEngine;

public class Agac_Moduler : MonoBehaviour {
    Rigidbody kv;

	// Use this for initialization
	void Start () {
        kv = GetComponent<Rigidbody>();
        Vector3 kvhiz = new Vector3(0, 0, ct.dur);
        kv.velocity = kvhiz;

        float boyx = Random.Range(0.75f, 1.1f);
        float boyy = Random.Range(0.75f, 1.1f);

        // x and z share boyx so width and depth stay equal while height varies; boyx 0.8 and boyy
        // 1.05 give (0.8, 1.05, 0.8).
        kv.transform.localScale = new Vector3(boyx, boyy, boyx);
	}
	
	void OnTriggerEnter (Collider other) {
	    if(other.tag =="ok")
        {
            Destroy(other.gameObject);
        }

        if (other.tag == "dusmanok")
        {
            Destroy(other.gameObject);
        }
	}

    void OnTriggerExit(Collider other)
    {
        if(other.tag == "collectshutter")
        {
            this.gameObject.SetActive(false);
        }
    }
}
