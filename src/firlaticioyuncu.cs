using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Launches the player projectile once, along its own up axis, at the speed given by kuvvet.
/// </summary>
public class firlaticioyuncu : MonoBehaviour {

	Rigidbody ork;   // ork türünde rigidbody elemanını çağırsın
	public float kuvvet;

	// Use this for initialization
	void Start () {


		ork = GetComponent<Rigidbody> ();
		ork.velocity = transform.up * kuvvet;

	}
	
}
