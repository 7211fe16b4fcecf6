/*
 * A cart that moves at 5 units per second toward negative x and at ct.dur along z. Unless it is
 * tagged ganimet, it destroys ok and dusmanok projectiles that hit it.
 */
using UnityEngine;

public class okcuaraba : MonoBehaviour
{
    Rigidbody kv;
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        Vector3 ztut = new Vector3 (-5,0,ct.dur);
        kv.velocity = ztut;
    }
    private void OnTriggerEnter(Collider other){
        if (other.tag == "ok" && gameObject.tag != "ganimet"){
            Destroy(other.gameObject);
        }
        if (other.tag == "dusmanok" && gameObject.tag != "ganimet"){
            Destroy(other.gameObject);
        }
    }
}
