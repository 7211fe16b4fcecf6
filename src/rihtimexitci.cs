/*
 * Drives a pier model along z at speed ct.dur and, each time it exits a collectshutter trigger,
 * moves it back to z 52.6 so it repeats.
 */
using UnityEngine;

public class rihtimexitci : MonoBehaviour {
    Rigidbody kv;
    public GameObject rihtimmodel;

    void Start () {
		kv = GetComponent<Rigidbody>();
        Vector3 hiz = new Vector3(0, 0, ct.dur);
        kv.velocity = hiz;
	}
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "collectshutter")
        {
            rihtimmodel.SetActive(false);
            kv.position = new Vector3(kv.position.x, kv.position.y, 52.6f);
            rihtimmodel.SetActive(true);
        }
    }
}
