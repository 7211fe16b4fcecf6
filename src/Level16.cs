/*
 * Runs one level's spawning through the shared game controller and a sancak component on the same
 * object. Start picks the ground material and a lighting index, then launches two coroutines that
 * run side by side. dalgalar plays a fixed, timed script of enemy, obstacle and pickup spawns,
 * mostly handed to sancak methods, and ends by placing the win zone. terra loops forever, laying
 * scenery pieces from yanlar along both edges at z 54. The two coroutines share only the nehirgel
 * and winzonegel flags: dalgalar raises them, terra changes its row pattern in response and clears
 * nehirgel itself, while winzonegel stays set once raised.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Start reads its sancak with GetComponent, so this must sit on the same GameObject as that
/// component.
/// </summary>
public class Level16 : MonoBehaviour
{
     public oyunkontrol annen;
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;

    /// <summary>
    /// Index into scrollBG.materyal, 0 to 7.
    /// </summary>
    private int zkod;
    /// <summary>
    /// Index from 0 to 4, passed to gunes.rendupdate.
    /// </summary>
    private int rkod;

    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// yanlar needs at least five entries: indices 0 to 2 are drawn at random for edge pieces, and
    /// 3 and 4 are the centre pieces of the two special patterns. dusmanlar needs three entries,
    /// engeller four, buyukler two and ganimet one.
    /// </summary>
    public GameObject[] dusmanlar, engeller,ganimet,buyukler,yanlar;
    public GameObject Baslangic_terra, winzone;
    /// <summary>
    /// Read from PlayerPrefs in Start; it indexes the controller's ananinki and tutinki arrays.
    /// </summary>
    public int cl;
    /// <summary>
    /// Spawn row for terra: only y 0 and z 54 are used, because x is replaced before every
    /// Instantiate.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);
    /// <summary>
    /// Written by dalgalar and read by terra. terra resets nehirgel after use, but winzonegel is
    /// never cleared once set.
    /// </summary>
    private bool winzonegel,nehirgel;
   

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install uses slot 0.
        cl = PlayerPrefs.GetInt("cl");
        // FindWithTag returns null when nothing has the tag, and the next line would then throw;
        // the scene needs objects tagged GameController, zemin and isik.
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        annen = gameControllerObject.GetComponent<oyunkontrol>();
        // Level-specific value written to the controller before any spawning starts.
        annen.skorkiyas = 1460;

        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;
        // A value not listed here leaves zkod at its default of 0. For example, kum gives 5, so
        // the renderer gets materyal[5]; kar (7) needs materyal to hold at least eight entries.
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
        GameObject zeminbuyutucusu = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminbuyutucusu.GetComponent<scrollBG>();
        // Assigning sharedMaterial swaps the renderer's material reference without creating a
        // per-renderer copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
        // As with the ground, an unlisted value leaves rkod at 0.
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
        GameObject isikisi = GameObject.FindWithTag("isik");
        gunestut = isikisi.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // The opening terrain is spawned once. Both coroutines then start in the same frame, and
        // each runs until its first yield.
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    /// <summary>
    /// Endless scenery loop. Every pass reaches at least one yield (win-zone, special or normal
    /// branch), which keeps the while(true) from stalling the frame.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f,-6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        // normalgel is the default row pattern. soliri and sagiri each request one special stretch
        // and are cleared at the end of their own block.
        bool soliri = false, sagiri = false, normalgel = true;
        winzonegel = false; nehirgel = false;

        while (true)
        {
            // The integer Range(0, 100) gives 0 to 99, so a special stretch starts with a 7%
            // chance per pass. The second draw, 0 or 1, picks the side with equal odds.
            int loto = Random.Range(0, 100);
            if (loto < 7)
            {
                normalgel = false;
                loto = Random.Range(0, 2);
                if(loto == 0)
                {
                    soliri = true;
                }
                if(loto == 1)
                {
                    sagiri = true;
                }
            }

            GameObject tinyTerra;

            // Once winzonegel is set, this branch runs on every pass. normalgel is forced false
            // and the later branches check !winzonegel, so each row becomes one piece per edge
            // every 0.2 s, using the same prefab on both sides.
            if (winzonegel)
            {
                normalgel = false;
                tinyTerra = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(tinyTerra,pok,rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }

            // River stretch: after 0.2 s, one row spaced wider apart ([-11,-7] and [7.5,13.5]),
            // then 0.9 s with nothing placed. Because nehirgel is cleared here, a pending soliri
            // or sagiri still runs later in this same pass.
            if (nehirgel)
            {
                yield return new WaitForSeconds(0.2f);

                tinyTerra = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;
            }

            // Right-edge-only stretch: five pieces of one prefab in x [6,13.5] over four 0.2 s
            // waits, plus yanlar[4] at x 0. The left edge gets nothing for those 0.8 s.
            if (soliri && !nehirgel && !winzonegel)
            {
                tinyTerra = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = 0f;
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[4], pok, rok);
                }
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(6f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(6f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(6f, 13.5f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                soliri = false;
                normalgel = true;
            }

            // Left-edge-only stretch: seven rows 0.2 s apart (1.4 s), each with an inner piece in
            // [-10,-6] and an outer piece in [-13,-11], plus yanlar[3] at x 0 in the first row.
            if (sagiri && !nehirgel && !winzonegel)
            {
                tinyTerra = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f,-6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = 0f;
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[3], pok, rok);
                }
                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                // tinyTerra is redrawn only for the outer piece, so each later row's inner pieces
                // reuse the previous row's outer prefab.
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = Random.Range(-10f, -6f);
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);

                sagiri = false;
                normalgel = true;
            }

            // Normal row: an inner and an outer piece on each edge, then 0.2 s. After a special or
            // river stretch this still runs in the same pass, because those blocks set normalgel
            // back to true.
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                // This draw serves both right-side pieces, so they always share a prefab.
                pok.x = Random.Range(11f, 13f);
                tinyTerra = yanlar[Random.Range(0, 3)];
                Instantiate(tinyTerra, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(tinyTerra, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    /// <summary>
    /// Fixed level script. Each step waits a set time, waits for a float returned by a sancak
    /// method, or waits for a sancak coroutine to finish through yield return StartCoroutine, so
    /// steps never overlap.
    /// </summary>
    IEnumerator dalgalar()
    {
        // The intro plays only when ananinki[cl] is 0 and tutinki[cl] is positive. The count is
        // taken after the 2.5 s wait, and once tutinki[cl] reaches 0 the intro is skipped.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(2.5f);
            annen.tutinki[cl]--;
        }
        // The random x here is replaced with -2 before pozisyon is first used.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
       
           
        // No position is given, so buyukler[1] spawns where its prefab places it.
        Instantiate(buyukler[1]);
        yield return new WaitForSeconds(0.5f);
        // The float sancak returns becomes the delay before the next step.
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        pozisyon.x = -2f;
        // The pickup appears only while kalanganimet is above 0. Its 0.6 s pause is skipped
        // otherwise, so later steps arrive sooner.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        // The obstacle passed in is drawn from the whole engeller array.
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        
        // terra notices this on its next pass, lays one wide river row and clears the flag itself.
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);

        pozisyon.x = 3f;
        Instantiate(buyukler[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        pozisyon.x = -2f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[2], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3],engeller[0],engeller[1],engeller[2]));
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);

        pozisyon.x = 3f;
        Instantiate(buyukler[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        // Switches terra to the win-zone pattern for the rest of the level.
        winzonegel = true;
        // The SB_F_1 return value plus a fixed 2 s pass before the zone appears.
        yield return new WaitForSeconds(sancaktut.SB_F_1(3, dusmanlar[1], dusmanlar[1]));
        yield return new WaitForSeconds(2f);
        // The win zone is placed only if the game is not already over; the script ends here either
        // way.
        if(!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
        
    }
}
