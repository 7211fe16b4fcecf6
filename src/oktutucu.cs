/*
 * Destroys every ok or dusmanok projectile that enters this object's trigger.
 */
using UnityEngine;

public class oktutucu : MonoBehaviour
{
    private void OnTriggerEnter(Collider other){
        if (other.tag == "dusmanok"){
            Destroy(other.gameObject);
        }
        if (other.tag == "ok"){
            Destroy(other.gameObject);
        }
    }
}
