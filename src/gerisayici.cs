/*
 * Counts down on the sayilar Text through 2, 1 and 0, one second apart, starting one second after
 * Start, and restarts its Animation on each number. Half a second after 0 it spawns costurt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; 

public class gerisayici : MonoBehaviour
{
    public GameObject sayilar;
    public GameObject costurt;
    Text sayitxt;
    Animation animasyon;

    // Start is called before the first frame update
    void Start()
    {
        sayitxt = sayilar.GetComponent<Text>();
        animasyon = sayilar.GetComponent<Animation>();

        StartCoroutine(saybakem());
    }

    IEnumerator saybakem()
    {
        yield return new WaitForSeconds(1);
        sayitxt.text = "2";
        // Stopping before Play rewinds the clip, so each number plays it from the beginning.
        animasyon.Stop();
        animasyon.Play();
        yield return new WaitForSeconds(1);
        sayitxt.text = "1";
        animasyon.Stop();
        animasyon.Play();
        yield return new WaitForSeconds(1);
        sayitxt.text = "0";
        animasyon.Stop();
        animasyon.Play();
        yield return new WaitForSeconds(0.5f);
        Instantiate(costurt);
    }
}
