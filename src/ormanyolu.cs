/*
 * Endlessly places side scenery at z = 54 from a pool of 50 objects, two pieces on the left and
 * two on the right per cycle. It paces slower when the saved "cl" value is 50.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ormanyolu : MonoBehaviour
{
    public GameObject[] yanbag = new GameObject[50];
    GameObject yanal;
    GameObject banal;
    int cl;
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        StartCoroutine(terra());
    }
    IEnumerator terra()
        {
        while (true)
        {
            yancek(-13); //-13
            yancek(6); //6
            // A normal cycle waits 0.1 s and 0.5 s, 0.6 s in all; with cl = 50 it waits 0.8 s and
            // 0.9 s, 1.7 s in all.
            if (cl != 50){
                yield return new WaitForSeconds(0.1f);
            }
            if (cl == 50){
                yield return new WaitForSeconds(0.8f);
            }
            yancek(-8);
            yancek(9); 
            if (cl != 50){
                yield return new WaitForSeconds(0.5f);
            }
            if (cl == 50){
                yield return new WaitForSeconds(0.9f);
            }
        }
        }
    void yancek(int x )
    {
        
       // When all 50 pooled objects are active, this call places nothing. The x position is drawn
       // from x to x + 2, for example -13 to -11.
       for (int i = 0; i < 50; i++)
        {
            if (!yanbag[i].activeInHierarchy)
            {
                yanbag[i].transform.position = new Vector3(Random.Range(x,x+2f), 0f, 54f);
                yanbag[i].SetActive(true);
                break;
            }
        }
    }
}
