/*
 * Deactivates its own object on entering a trigger tagged kopru or su.
 */
using UnityEngine;

public class engelNehirkacirici : MonoBehaviour
{
	void OnTriggerEnter(Collider infiltrasyon) {
		if (infiltrasyon.tag == "kopru") {
			gameObject.SetActive(false);
		}
		if (infiltrasyon.tag == "su") {
			gameObject.SetActive(false);
		}
	} 
}
