/*
 * Tracks whether a collider is inside this trigger. If one still is a second after an enter, the
 * object's collider is switched off for 0.2 s and back on. Each enter starts its own timed check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class girayanticheat : MonoBehaviour
{
    bool inside;

    // Start is called before the first frame update
    void Start()
    {
        inside = false;
    }

    void OnTriggerEnter(Collider other)
    {
        inside = true;
        StartCoroutine(stayhurts());
    }

    void OnTriggerExit(Collider other)
    {
        inside = false;
    }

    IEnumerator stayhurts()
    {
        yield return new WaitForSeconds(1);
        if(inside)
        {
            Collider col = gameObject.GetComponent<Collider>();
            col.enabled = false;
            yield return new WaitForSeconds(0.2f);
            col.enabled = true;
        }
    }
}
