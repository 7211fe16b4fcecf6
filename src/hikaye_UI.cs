/*
 * Marks the current chapter's story as seen and saves. If the GameController object has a
 * GameMaster, the flag is hominki[ct.ch]. Otherwise it uses oyunkontrol, sets hominki[ct.ch + 1]
 * and oyunda. geribas plays the closing animation and destroys the panel a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hikaye_UI : MonoBehaviour
{
    Animator hikayeanitor;
    GameMaster annen;
    oyunkontrol annem;
    public bool oyunda;

    void Start()
    {
        GameObject levelacrobat = GameObject.FindWithTag("GameController");

        if(levelacrobat.GetComponent<GameMaster>())
        {
            annen = levelacrobat.GetComponent<GameMaster>();

            if(!annen.hominki[ct.ch])
            {
                annen.hominki[ct.ch] = true;
            }
            // Save runs whether or not the flag was already set.
            annen.Save();
        }
        else
        {
            annem = levelacrobat.GetComponent<oyunkontrol>();
            oyunda = true;
            if(!annem.hominki[ct.ch+1])
            {
                annem.hominki[ct.ch+1] = true;
            }
            annem.Save();
        }

        hikayeanitor = gameObject.GetComponent<Animator>();

        // warningon stays true on the GameMaster while the panel lives, and hikayedes clears it
        // just before destroying.
        if(annen)
        {
            annen.warningon = true;
        }
    }

    IEnumerator azbeklepompala()
    {
        yield return new WaitForSeconds(2);
        hikayeanitor.Play("main_okbombelasyon");
    }

    public void geribas()
    {
        hikayeanitor.Play("hikayegitya");
        StartCoroutine(hikayedes());
    }

    IEnumerator hikayedes()
    {
        yield return new WaitForSeconds(1);

        if(annen)
        {
            annen.warningon = false;
        }

        Destroy(gameObject);
    }

}
