/*
 * Moves the object to the z of the one tagged oyuncu, keeping its x and y, and sends it along its
 * forward direction at kuvvet.
 */
using UnityEngine;

public class hornblast_Ctrl : MonoBehaviour
{
    Rigidbody ork;
    public float kuvvet;
    // Start is called before the first frame update
    void Start()
    {
        float velvel = GameObject.FindWithTag("oyuncu").transform.position.z;
        gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,velvel);
        ork = GetComponent<Rigidbody>();
        ork.velocity = transform.forward * kuvvet;

    }
}
