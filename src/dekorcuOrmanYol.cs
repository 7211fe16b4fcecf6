/*
 * Keeps placing pooled decoration objects in an endless coroutine. Every 1.9 seconds it activates
 * up to twelve inactive objects from yanbag, four at a time, at z 8 with x spread around fixed
 * negative offsets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dekorcuOrmanYol : MonoBehaviour {

    GameObject yanal;
    GameObject banal;
    public GameObject[] yanbag = new GameObject[50];

	// Use this for initialization
	void Start () {
        StartCoroutine(terra());
    }

    IEnumerator terra()
    {
        while(true)
        {
            yancek(-16);
            yancek(-13);
            yancek(-11);
            yancek(-8);
            yield return new WaitForSeconds(0.3f);
            yancek(-17);
            yancek(-6);
            yancek(-10);
            yancek(-12);
            yield return new WaitForSeconds(0.8f);
            yancek(-18);
            yancek(-15);
            yancek(-7);
            yancek(-9);
            yield return new WaitForSeconds(0.8f);
        }
    }

    /// <summary>
    /// Takes the first inactive entry among the 50 and places it at a random x between x and x + 2;
    /// if all are active, nothing is placed. Every slot must be assigned, since a null entry throws
    /// here.
    /// </summary>
    private void yancek(int x)
    {
        for(int i=0; i<50; i++)
        {
            if(yanbag[i].activeInHierarchy == false)
            {
                yanbag[i].transform.position = new Vector3(Random.Range(x, x + 2f), 0, 8);
                yanbag[i].SetActive(true);
                break;
            }
        }
    }
}
