/*
 * Spawns pooled objects forever: a coroutine places pairs at x 7 and 11.6, waits 0.1–0.4 s, places
 * pairs at x -7 and -11.6, then waits 0.4 s.
 */
using UnityEngine;
using System.Collections;

public class oskampyol : MonoBehaviour
{
    GameObject yanal, banal;
    public GameObject[] yanbag = new GameObject[50];

    void Start()
    {
        StartCoroutine(terra());
    }


    IEnumerator terra()
    {
        while (true)
        {
            yancek(7);
            yancek(11.6f);
            yield return new WaitForSeconds(Random.Range(0.1f, 0.4f));
            yancek(-7);
            yancek(-11.6f);
            yield return new WaitForSeconds(0.4f);
        }
    }


    /// <summary>
    /// Activates the first inactive entry at (x, 0, 54). If all 50 are active, nothing spawns, and
    /// every slot must be assigned.
    /// </summary>
    void yancek(float x)
    {
        for (int a = 0; a < 50; a++)
        {
            if (!yanbag[a].activeInHierarchy)
            {

                yanbag[a].transform.position = new Vector3(x, 0, 54);
                yanbag[a].SetActive(true);
                break;

            }
        }
    }
}
