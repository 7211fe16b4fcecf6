/*
 * Switches between the cosAnim and cosAnimgibi animator states every 0.4 s, twice each, then
 * destroys its object 1.6 s after Start.
 */
using UnityEngine;
using System.Collections;

public class costurscript : MonoBehaviour {

	private Animator costuranimator;

	// Use this for initialization
	void Start () {
		costuranimator = GetComponent<Animator>();
		StartCoroutine (vercoskuyu ());
	}

	IEnumerator vercoskuyu () {
		costuranimator.Play ("cosAnim");
		yield return new WaitForSeconds (0.4f);
		costuranimator.Play ("cosAnimgibi");
		yield return new WaitForSeconds (0.4f);
		costuranimator.Play ("cosAnim");
		yield return new WaitForSeconds (0.4f);
		costuranimator.Play ("cosAnimgibi");
		yield return new WaitForSeconds (0.4f);
		Destroy (this.gameObject);
	}
}
