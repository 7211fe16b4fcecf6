/*
 * Pins this Rigidbody 0.3 below the object tagged sensor on every physics step.
 */
using UnityEngine;

public class helenascr : MonoBehaviour
{
    public Transform miznok;
    Rigidbody kv;

    public GameObject nokta;

    // Start is called before the first frame update
    void Start()
    {
        kv = GetComponent<Rigidbody>();

        nokta = GameObject.FindWithTag("sensor");
        miznok = nokta.transform;
    }

    void FixedUpdate()
    {
        // Positions are read from nokta, while miznok, taken from the same object in Start, acts
        // as the guard.
        if(miznok != null)
        {
            kv.position = new Vector3(nokta.transform.position.x,nokta.transform.position.y-0.3f,nokta.transform.position.z);

        }           
    }
}
