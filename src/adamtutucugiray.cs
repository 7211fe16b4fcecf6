/*
 * When a collider tagged "dusman" enters the trigger, moves the adamsekefekt object to that
 * collider and plays its particle system there.
 */
using UnityEngine;

public class adamtutucugiray : MonoBehaviour {

    public GameObject adamsekefekt;
    ParticleSystem sistem;

	// Use this for initialization
	void Start () {
        sistem = adamsekefekt.GetComponent<ParticleSystem>();
    }
	
	void OnTriggerEnter (Collider other) {
	    if(other.tag == "dusman")
        {
            adamsekefekt.transform.position = other.transform.position;
            sistem.Play();
        }
	}
}
