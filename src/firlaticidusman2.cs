/*
 * Launches the object toward x = 0 and turns its image toward the flight direction.
 */
using UnityEngine;

public class firlaticidusman2 : MonoBehaviour
{
	Rigidbody ork;
	public float kuvvetyanal,kuvvetdikey;
	public GameObject resmi,trailci;
	// Start is called before the first frame update
	void Start()
	{
		kuvvetyanal = gameObject.transform.position.x;
		ork = GetComponent<Rigidbody>();
		// Lateral speed equals the spawn x, e.g. x = 3 and kuvvetdikey = 15 give velocity (-3, 0,
		// 15).
		ork.velocity = new Vector3(-kuvvetyanal, 0, kuvvetdikey);
		float neliste = Mathf.Atan(kuvvetyanal  / kuvvetdikey);
		resmi.transform.eulerAngles = new Vector3(90, 0, neliste*180/Mathf.PI);
	}
}
