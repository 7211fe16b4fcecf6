/*
 * Destroys any collider leaving this trigger, or that collider's parent object whenever it has
 * one.
 */
using UnityEngine;

public class anamenusinir : MonoBehaviour {

    void OnTriggerExit (Collider other)
    {
        if(other.transform.parent != null)
            Destroy(other.transform.parent.gameObject);
        else
            Destroy(other.gameObject);
    }    
}
