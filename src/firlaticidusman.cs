using UnityEngine;

public class firlaticidusman : MonoBehaviour
{
	Rigidbody ork;
	public float kuvvet;
	// Start is called before the first frame update
	void Start()
	{
		ork = GetComponent<Rigidbody>();
		// Launches once along the object's local up axis at kuvvet speed, with no later
		// correction.
		ork.velocity = transform.up * kuvvet;
	}
}
