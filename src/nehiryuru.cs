/*
 * Gives this river object a constant velocity of ct.dur along z when it starts.
 */
using UnityEngine;

public class nehiryuru : MonoBehaviour
{
    Rigidbody kv;
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        Vector3 fd = new Vector3(0,0,ct.dur);
        kv.velocity = fd;
    }

    private void Update() {
    }
}
