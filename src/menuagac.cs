/*
 * Sends the object toward negative z at 5 units per second at a random size, with x and z sharing
 * one factor, and deactivates it rather than destroying it when it leaves a "collectshutter"
 * trigger.
 */
using UnityEngine;

public class menuagac : MonoBehaviour
{
    Rigidbody kv;
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        Vector3 hiz = new Vector3(0f, 0f, -5f);
        kv.velocity = hiz;

        float sizex = Random.Range(.75f, 1.1f);
        float sizey = Random.Range(.75f, 1.1f);
        transform.localScale = new Vector3(sizex, sizey, sizex);
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "collectshutter")
        {
            gameObject.SetActive(false);
        }
    }
}
