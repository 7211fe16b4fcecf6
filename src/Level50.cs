/*
 * Drives one scripted level. Start wires up the scene controller, sets the ground material and
 * light colour from the choices on the attached sancak component, spawns the opening props, then
 * starts dalgalar. dalgalar runs the whole level as one coroutine over two near-identical passes.
 * Each pass alternates sancak spawn routines with fixed pauses and places bonus items and gifts at
 * fixed x positions on the z = 54 line. The oyunkontrol instance on the GameController object is
 * shared state: its kalanganimet gates bonus drops, and its oyunbitti flag decides whether the
 * last gift and the winzone appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level50 : MonoBehaviour
{
    nehirbagci nb;
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod;
    int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// Must not be empty. Each draw is UnityEngine.Random.Range(0, dusmanlar.Length), whose int
    /// form excludes the upper bound, so with 7 prefabs the index runs from 0 to 6. With 0 prefabs
    /// the index 0 would be out of range.
    /// </summary>
    public GameObject[] dusmanlar;     // 0 kirmizi, 1 frigate, 2 cruiser, 3 boat, 4 boss, 5 hayalet, 6 ani gelen 
    /// <summary>
    /// Needs at least four entries, because one D2_KE4 call in dalgalar passes engeller[0] through
    /// engeller[3] directly instead of random picks; it must not be empty for the random draws.
    /// </summary>
    public GameObject[] engeller;      //  diğerleri engeller
    public GameObject ganimet;
    public GameObject yanlar;
    public GameObject buyuk;
    /// <summary>
    /// Needs at least seven entries: indices 0 to 5 are placed in each pass of dalgalar and index 6
    /// once after the loop.
    /// </summary>
    public GameObject[] hediyeler;
    public GameObject Baslangic_terra;
    /// <summary>
    /// Spawned at the very end of dalgalar, 46 seconds after hediyeler[6], and only when the game
    /// is not yet over.
    /// </summary>
    public GameObject winzone;     // 8
    /// <summary>
    /// Level number read from PlayerPrefs key "cl", which ListControl.oyna writes before starting
    /// the scene; here it is used only as an index into annen.ananinki.
    /// </summary>
    public int cl;

    void Start()
    {
        // GetInt returns 0 when the key has never been set, so in that case the check below reads
        // annen.ananinki[0].
        cl = PlayerPrefs.GetInt("cl");
        GameObject gameController = GameObject.FindWithTag("GameController");
        // FindWithTag returns null when no object carries the tag, and GetComponent on that would
        // throw, so the scene must hold a GameController-tagged object with oyunkontrol.
        annen = gameController.GetComponent<oyunkontrol>();
        annen.skorkiyas = 3000;

        // Only when this level's entry is 0 does the scene fade in from black and spawn the
        // haberci prefab; otherwise both steps are skipped.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        // sancağı tutturma
        sancaktut = GetComponent<sancak>();

        // arkaplan zeminini ilgili arkaplana dokundurma
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the enum to an index into scrollBG.materyal, from 0 for cimen up to 7 for kar, so
        // materyal needs eight entries. A value with no case leaves zkod at its initial 0.
        switch (zeminkod)
        {
            case zemininit.cimen:
                zkod = 0;
                break;
            case zemininit.cimenaydin:
                zkod = 1;
                break;
            case zemininit.cimensari:
                zkod = 2;
                break;
            case zemininit.corak:
                zkod = 3;
                break;
            case zemininit.kayalik:
                zkod = 4;
                break;
            case zemininit.kum:
                zkod = 5;
                break;
            case zemininit.camur:
                zkod = 6;
                break;
            case zemininit.kar:
                zkod = 7;
                break;
        }
        GameObject zemingo = GameObject.FindWithTag("zemin");
        scrollBGtut = zemingo.GetComponent<scrollBG>();
        // Assigning sharedMaterial makes the renderer use the material asset itself rather than a
        // per-renderer copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // aydınlığı ilgili renge renklendirme
        renkkod = sancaktut.renkinitsecimi;
        // Same pattern for the light colour: kirmizi 0 through kahve 4 is passed to
        // gunes.rendupdate, and an unmatched value leaves rkod at 0.
        switch (renkkod)
        {
            case renkinit.kirmizi:
                rkod = 0;
                break;
            case renkinit.mavi:
                rkod = 1;
                break;
            case renkinit.yesil:
                rkod = 2;
                break;
            case renkinit.beyaz:
                rkod = 3;
                break;
            case renkinit.kahve:
                rkod = 4;
                break;
        }
        // Needs an object tagged "isik" carrying a gunes component, found the same way as the
        // ground.
        GameObject isikgo = GameObject.FindWithTag("isik");
        gunestut = isikgo.GetComponent<gunes>();
        gunestut.rendupdate(rkod);


        //// büyük büyük şamandıralar
        Instantiate(buyuk);

        // yanlar
        Instantiate(yanlar);

        // nehirci
        GameObject nehircigo = GameObject.FindWithTag("nehirci");
        // Must be assigned before dalgalar is started below, since the coroutine calls nb.nehcek
        // after its first segment.
        nb = nehircigo.GetComponent<nehirbagci>();

        // Instantiate with no position or rotation places the copy at the transform stored in the
        // prefab; the same holds for buyuk, yanlar and hediyeler[6].
        Instantiate(Baslangic_terra);

        // StartCoroutine runs dalgalar at once up to its first yield, which itself starts the
        // first D2_KE4 coroutine, so every field set above must already be in place.
        StartCoroutine(dalgalar());
    }

    /// <summary>
    /// Uses two kinds of wait. yield return StartCoroutine waits until the nested sancak coroutine
    /// finishes. yield return new WaitForSeconds(sancaktut.SB_...(...)) calls the SB method
    /// immediately and then pauses for the number of seconds it returns. The fixed 0.5 to 1.2
    /// second waits space the segments apart.
    /// </summary>
    IEnumerator dalgalar()
    {
        Vector3 pozisyon;
        // y is 0 and z is 54 for every spawn in this method; x is reassigned before each
        // Instantiate that uses pozisyon.
        pozisyon = new Vector3(UnityEngine.Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Two passes, i = 0 and i = 1, with the same body except that the two bonus drops run only
        // when i is 0.
        for (int i = 0; i < 2; i++)
        {
            yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            // nb.nehcek is called after most segments, each time followed by a short fixed wait
            // before the next spawn.
            nb.nehcek();
            yield return new WaitForSeconds(.6f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(.6f);

            // SB_D2 is evaluated when the WaitForSeconds is built, so its return value in seconds
            // becomes the gap before the next step.
            yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            // Placed at x = 1 only on the first pass and only while annen.kalanganimet is positive
            // at this moment; when no drop is made, the extra 0.5 s wait is skipped too.
            if (annen.kalanganimet > 0 && i == 0)
            {
                pozisyon.x = 1;
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(0.5f);
            }

            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            // Unlike the other D2_KE4 calls, the obstacles here are the first four engeller in
            // fixed order; the enemies are still random.
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[0], engeller[1], engeller[2], engeller[3]));
            // 40 da bitiyoe

            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            // 74 de bitiyor yaklaşık
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            // Second bonus drop of the first pass, under the same condition. kalanganimet is read
            // again, so the result can differ from the first check.
            if (annen.kalanganimet > 0 && i == 0)
            {
                pozisyon.x = 1;
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(0.5f);
            }
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));


            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)]));

            yield return new WaitForSeconds(1f);
            // 131 den itibaren hediyeler 
            pozisyon.x = -3;
            // Gifts come in two rows. hediyeler[0], [1] and [2] go to x = -3, 0 and 3 spaced 0.8 s
            // apart, then [3], [4] and [5] go to the same three x positions in a single frame.
            Instantiate(hediyeler[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);
            pozisyon.x = 0;
            Instantiate(hediyeler[1], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);
            pozisyon.x = 3;
            Instantiate(hediyeler[2], pozisyon, rotasyon);
            yield return new WaitForSeconds(1f);


            pozisyon.x = -3;
            Instantiate(hediyeler[3], pozisyon, rotasyon);
            pozisyon.x = 0;
            Instantiate(hediyeler[4], pozisyon, rotasyon);
            pozisyon.x = 3;
            Instantiate(hediyeler[5], pozisyon, rotasyon);

            yield return new WaitForSeconds(1.2f);


            // The rest of the pass repeats the segment order from the start of the pass, with 0.8
            // s gaps where that part used 0.6 s. It has no bonus drops, and the D2_KE4 call below
            // also draws its obstacles at random.
            yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            // 74 de bitiyor yaklaşık
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[UnityEngine.Random.Range(0, engeller.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));


            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            nb.nehcek();
            yield return new WaitForSeconds(0.8f);

            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
            // Last step of a pass: the next pass, or the code after the loop, follows straight
            // after the delay SB_E_X returns, with no extra wait.
            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)], dusmanlar[UnityEngine.Random.Range(0, dusmanlar.Length)]));






        }

        // After both passes, hediyeler[6] appears at its prefab position only if annen.oyunbitti
        // is still false.
        if (!annen.oyunbitti)
        {
            Instantiate(hediyeler[6]);
        }
        yield return new WaitForSeconds(46f);  // 285 sn bitiriş
        // oyunbitti is checked again after the 46 s wait, so a game that ended during the wait
        // gets no winzone.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }

    }
}
