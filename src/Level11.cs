/*
 * Sets up one level by choosing the ground material and light colour, placing the opening terrain,
 * and then running two coroutines side by side. dalgalar plays a fixed, timed script of spawn
 * calls on the sancak component. terra spawns prefabs from yanlar on both flanks without end. The
 * two share only the nehirgel and winzonegel flags: dalgalar raises nehirgel before each large
 * spawn so terra runs one narrower pass, and raises winzonegel near the end so terra switches to
 * its closing pattern. Start must run first, because it fills annen, sancaktut and cl, which both
 * coroutines read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Level11 : MonoBehaviour
{
    /// <summary>
    /// Start replaces this with the component found on the object tagged GameController, so any
    /// value assigned beforehand is overwritten.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod, rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// terra indexes yanlar with Random.Range(0, 4), so yanlar needs at least four entries; the
    /// script below uses dusmanlar 0 to 3, engeller 0 to 5, buyukler 0 and 2, and ganimet 0.
    /// </summary>
    public GameObject[] dusmanlar, engeller, ganimet, buyukler, yanlar;
    public GameObject Baslangic_terra, winzone;
    public int cl;
    /// <summary>
    /// dalgalar writes these flags and terra reads them. terra sets both to false when it starts,
    /// and it clears nehirgel itself after each narrow pass.
    /// </summary>
    bool winzonegel, nehirgel;
    /// <summary>
    /// Only y and z are read from this value, so every terra spawn is at height 0 and depth 54 with
    /// a freshly drawn x.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so cl then selects index 0 of the
        // controller's per-level arrays.
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyun_kontrolcusu = GameObject.FindWithTag("GameController");
        annen = oyun_kontrolcusu.GetComponent<oyunkontrol>();

        annen.skorkiyas = 860; sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the sancak ground choice to an index into scrollBG.materyal. For example, kum gives
        // 5, so materyal needs at least six entries. A value not listed here leaves zkod at its
        // default of 0.
        switch (zeminkod)
        {
            case zemininit.cimen: zkod = 0; break;
            case zemininit.cimenaydin: zkod = 1; break;
            case zemininit.cimensari: zkod = 2; break;
            case zemininit.corak: zkod = 3; break;
            case zemininit.kayalik: zkod = 4; break;
            case zemininit.kum: zkod = 5; break;
            case zemininit.camur: zkod = 6; break;
            case zemininit.kar: zkod = 7; break;
        }
        GameObject zemin_degistir = GameObject.FindWithTag("zemin");
        scrollBGtut = zemin_degistir.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // Maps the colour choice to 0 to 4 for gunes.rendupdate in the same way; an unlisted value
        // leaves rkod at 0.
        renkkod = sancaktut.renkinitsecimi; switch (renkkod)
        {
            case renkinit.kirmizi: rkod = 0; break;
            case renkinit.mavi: rkod = 1; break;
            case renkinit.yesil: rkod = 2; break;
            case renkinit.beyaz: rkod = 3; break;
            case renkinit.kahve: rkod = 4; break;
        }
        GameObject isiklandirma = GameObject.FindWithTag("isik");
        gunestut = isiklandirma.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // Instantiating without a position uses the prefab's own transform. The opening terrain
        // therefore appears before either coroutine spawns anything.
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }
    /// <summary>
    /// Every pass through the endless loop yields at least once. normalgel starts true and is only
    /// cleared inside the winzonegel branch, which waits itself, so the loop never spins within a
    /// single frame.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool normalgel = true; winzonegel = false; nehirgel = false; while (true)
        {
            // Closing pattern: one prefab from the first four is placed once on each side, left at
            // x -11 to -9 and right at x 9.5 to 13.5, every 0.2 s. Clearing normalgel stops the
            // normal pattern, and nothing here sets winzonegel back.
            if (winzonegel == true)
            {
                normalgel = false;
                GameObject yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            // Narrow pass: the branch waits 0.2 s, draws from only the first three prefabs (int
            // Random.Range excludes 3), places them nearer the centre on the left, and then waits
            // 0.9 s before handing back to the normal pattern. For example, if the flag is raised
            // just after a normal pass, roughly 0.2 + 0.2 + 0.9 = 1.3 s pass with only this one
            // pair spawned.
            if (nehirgel == true)
            {
                yield return new WaitForSeconds(0.2f);

                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f); nehirgel = false; normalgel = true;
            }

            // Normal pattern: two objects on the left, at x -10 to -6 and -13 to -11, and two on
            // the right, at x 11 to 13 and 6 to 12, every 0.2 s. The last two spawns reuse the
            // third draw, so both right-side objects are the same prefab.
            if (normalgel == true)
            {
                pok.x = Random.Range(-10f, -6f);
                GameObject yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }
    /// <summary>
    /// Runs the level script once from top to bottom. The SB_ calls return a float that becomes the
    /// wait, so each next step starts that many seconds later. D2_KE4 and D4_KE7 run as nested
    /// coroutines through yield return StartCoroutine, so the script continues only after they
    /// finish.
    /// </summary>
    IEnumerator dalgalar()
    {
        // When ananinki[cl] is 0 and tutinki[cl] is positive, this calls gamefromblack, spawns
        // haberci, waits 1.2 s and only then decrements tutinki[cl]. Each start that meets the
        // condition therefore uses up one count, and the block is skipped once the count reaches
        // 0.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0) { annen.gamefromblack(); Instantiate(annen.haberci); yield return new WaitForSeconds(1.2f); annen.tutinki[cl]--; }
        // The random x here is replaced by the fixed x set just before each ganimet spawn.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4), 0, 54); Quaternion rotasyon = Quaternion.identity;
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        // After nehirgel is raised, terra notices it on its next pass. buyukler[0] appears 0.6 s
        // after the flag, and a 2 s gap follows before the next wave.
        nehirgel = true; yield return new WaitForSeconds(0.6f); Instantiate(buyukler[0]); yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        pozisyon.x = 1;
        // Loot spawns only while kalanganimet is above 0. The 0.2 s pause sits inside the if, so
        // with no loot left the next wave starts immediately.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.2f);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[4], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        nehirgel = true; yield return new WaitForSeconds(0.4f); Instantiate(buyukler[2]);
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        pozisyon.x = 1;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.5f);
        }
        // All four dusmanlar entries and engeller 0 to 5 are passed here, with engeller[5] filling
        // both of the last two slots.
        yield return StartCoroutine(sancaktut.D4_KE7(
            1, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3],
            engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[5]));
        nehirgel = true; yield return new WaitForSeconds(0.4f); Instantiate(buyukler[2]);
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D4_KE7(
            1, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3],
            engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[5]));
        nehirgel = true; yield return new WaitForSeconds(0.4f); Instantiate(buyukler[2]);
        yield return new WaitForSeconds(2f);
        // SB_E_L calls with first argument 2 alternate with D2_KE4 runs whose first argument is 5,
        // separated by 0.5 s and 0.2 s gaps.
        yield return new WaitForSeconds(sancaktut.SB_E_L
            (2, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(5, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[4], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_E_L
           (2, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);

        yield return new WaitForSeconds(sancaktut.SB_E_L
            (2, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(5, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[4], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_E_L
            (2, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);

        // Switching terra to its closing pattern does not stop it; terra keeps spawning after this
        // coroutine ends. The winzone appears 1 s later, and only if oyunbitti is still false, so
        // a level already over gets none.
        winzonegel = true;
        yield return new WaitForSeconds(1);
        if (annen.oyunbitti == false) Instantiate(winzone);
    }
}
