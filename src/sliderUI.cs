/*
 * Pressing Escape on any frame loads the scene named anamenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sliderUI : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene ("anamenu");
		}
	
	}
}
