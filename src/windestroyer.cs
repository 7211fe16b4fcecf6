/*
 * When an object tagged oyuncu enters the trigger, disables this collider and any set entries of
 * digerleri, then destroys this GameObject 12 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class windestroyer : MonoBehaviour
{
    Collider kolaydir;
    public Collider[] digerleri = new Collider[2];
    // Start is called before the first frame update
    void Start()
    {
        kolaydir = GetComponent<BoxCollider>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "oyuncu")
        {
            // Disabling this collider first stops further entries from starting another coroutine.
            kolaydir.enabled = false;
            StartCoroutine(azsonra());
            if (digerleri[1] != null)
            {
                digerleri[1].enabled = false;
            }
            if (digerleri[0] != null)
            {
                digerleri[0].enabled = false;
            }
        }
    }

    IEnumerator azsonra()
    {
        yield return new WaitForSeconds(12);
        Destroy(this.gameObject);
    }

}
