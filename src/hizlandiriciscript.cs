/*
 * Gives anything entering the trigger that has a Rigidbody, on itself or a parent, a z velocity of
 * ct.kos - 2.
 */
using UnityEngine;

public class hizlandiriciscript : MonoBehaviour
{
    public GameObject other;
    public Rigidbody rb;
    void OnTriggerEnter(Collider cancun)
    {
        Vector3 fwd = new Vector3(0, 0, ct.kos - 2);
        other = cancun.gameObject;

        if(other.transform.GetComponent<Rigidbody>() != null)
        {
            rb = other.GetComponent<Rigidbody>();
            rb.velocity = fwd;
        }

        // GetComponentInParent also searches the object itself, so a body found by the first check
        // gets the same velocity set again.
        if(other.transform.GetComponentInParent<Rigidbody>() != null)
        {
            rb = other.transform.GetComponentInParent<Rigidbody>();
            rb.velocity = fwd;
        }
    }
}
