/*
 * Activates araba after a random delay of 0 to 0.6 seconds, only when the PlayerPrefs int "cl" is
 * 34; a missing key reads as 0.
 */
using UnityEngine;
using System.Collections;

public class arabasummoner : MonoBehaviour {
    public GameObject araba;
    float x;

	// Use this for initialization
	void Start () {
        x = Random.Range(0f, 0.6f);
        if (PlayerPrefs.GetInt("cl") == 34)
        {
             StartCoroutine(summoncart());
        }       
    }
	
	IEnumerator summoncart () {
        yield return new WaitForSeconds(x);
        araba.SetActive(true);
    }
}
