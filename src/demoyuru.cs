using UnityEngine;

/// <summary>
/// Gives the body a constant forward speed once; its speed is not set again here.
/// </summary>
public class demoyuru : MonoBehaviour {

    Rigidbody ork;
    public float kuvvet;
	// Use this for initialization
	void Start () {
        ork = GetComponent<Rigidbody>();
        ork.velocity = transform.forward * kuvvet;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
