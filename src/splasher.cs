/*
 * Moves the splashefekt object to any collider tagged oyuncu that enters this trigger, then
 * switches it on.
 */
using UnityEngine;

public class splasher : MonoBehaviour {

	public GameObject splashefekt;
	public Transform oyuncuamca;
	public Transform splastrans;

	void OnTriggerEnter(Collider other){
		if(other.tag == "oyuncu"){
			oyuncuamca = other.transform;
			splashefekt.transform.position = oyuncuamca.position;
			splashefekt.SetActive(true);
		}
	}
}
