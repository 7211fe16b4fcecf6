/*
 * Moves this object with z velocity ct.dur and deactivates it once it leaves a collectshutter
 * trigger.
 */
using UnityEngine;

public class modulerTertipli : MonoBehaviour
{
    Rigidbody kv;
    void Start()
    {
    kv = GetComponent<Rigidbody>();
    Vector3 ztut = new Vector3 (0,0,ct.dur);
    kv.velocity = ztut;
    }
    private void OnTriggerExit(Collider other){
        if(other.tag == "collectshutter"){
            gameObject.SetActive(false);
        }
    }
}
