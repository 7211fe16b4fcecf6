/*
 * Shows a news text from the sancak component on the Level object and removes its parent after 10
 * seconds. It uses habereng when ct.eng is true and haber otherwise, with each BREAK turned into a
 * line break.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class habercontrol : MonoBehaviour
{
    public sancak sancakscripti;
    private string alinanhaber;
    public Text ebeynen;

    void Awake()
    {
        GameObject oyunkontrolcisi = GameObject.FindWithTag("Level");
        sancakscripti = oyunkontrolcisi.GetComponent<sancak>();

        int currl = PlayerPrefs.GetInt("cl");

        // The parent is removed at once when sancak has no news, unless the saved cl is 0.
        // PlayerPrefs.GetInt also returns 0 when the key was never set.
        if(!sancakscripti.habervarmi && currl != 0)
        {        
            Destroy(transform.parent.gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        alinanhaber = ct.eng ? sancakscripti.habereng : sancakscripti.haber;
        alinanhaber = alinanhaber.Replace("BREAK","\n");
        ebeynen.text = alinanhaber;
        StartCoroutine(destroyself());
    }

    IEnumerator destroyself()
    {
        yield return new WaitForSeconds(10f);
        Destroy(transform.parent.gameObject);
    }

}
