/*
 * Passes the two inspector values to this object's Animator once, at start, as the floats
 * startparam and denemeparametre.
 */
using UnityEngine;

public class ShineRandomizer : MonoBehaviour {

	[Header("Delay: Bigger = Faster start")]
	[Range(0.0f,1.0f)]
	public float basrandom;

	[Header("Delay: Bigger = quicker repeat")]
	[Range(0.0f,1.0f)]
	public float ararandom;
	
	void Start () {
		
		Animator temp = GetComponent<Animator>();
		
		temp.SetFloat ("startparam",basrandom);
		temp.SetFloat ("denemeparametre",ararandom);
		
	}
}
