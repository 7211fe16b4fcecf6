/*
 * Half a second after start, copies kiamiz into the level's oyunkontrol and passes skorart to its
 * skorart method. SetCurrentLevel writes m under the cl PlayerPrefs key and logs the value read
 * back. yarat spawns one of three prefabs chosen by a yaratilacak value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hilemakinasi : MonoBehaviour
{
    public int kiamiz;
    [Header("20,250, 300")]
    public int skorart;
    public int levelyildiz;
    public int levelganimet;
    public int levelhs;

    public GameObject kale;
    public GameObject win;
    public GameObject ganimet;
    public oyunkontrol annen;

    // Start is called before the first frame update
    void Start()
    {
        GameObject levelacrobat = GameObject.FindWithTag("GameController");
        annen = levelacrobat.GetComponent<oyunkontrol>();
        StartCoroutine(delayor());
    }

    IEnumerator delayor()
    {
        yield return new WaitForSeconds(0.5f);
        annen.kiamiz = kiamiz;
        annen.skorart(skorart);
    }

    public void SetCurrentLevel(int m)
    {
        Debug.Log("em:"+m);
        // cl is the key habercontrol reads; a 0 there keeps its news panel shown.
        PlayerPrefs.SetInt("cl",m);
        Debug.Log("CAAAAAAAAAAAAAAAAAAAALIS");
        Debug.Log(PlayerPrefs.GetInt("cl"));
    }

    public enum yaratilacak
    {
        kale,
        win,
        ganimet
    }

    /// <summary>
    /// Each named value matches one branch, so a call creates exactly one object; a cast value
    /// outside the three creates none.
    /// </summary>
    public void yarat(yaratilacak x)
    {
        if(x == yaratilacak.kale)
        {
            Instantiate(kale);
        }
        if(x == yaratilacak.win)
        {
            Instantiate(win);
        }
        if(x == yaratilacak.ganimet)
        {
            Instantiate(ganimet);
        }
    }
}
