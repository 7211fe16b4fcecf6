/*
 * Shows the number t in the attached Text at start, and slideit replaces it with any value passed
 * in.
 */
using UnityEngine;
using UnityEngine.UI;

public class textdisplayer : MonoBehaviour {
	public float t = 10;

	private Text metin;
	// Use this for initialization
	void Start () {
		metin = GetComponent<Text> ();
		metin.text = "" + t;
	}

	public void slideit(float slidevalue){
		metin.text = "" + slidevalue;
		}
}
