/*
 * Runs one scripted stage. Start reads the saved index cl and sets up the shared oyunkontrol. It
 * sets the ground material and the light from the sancak component's two enum choices, spawns
 * Baslangic_terra, then starts two coroutines that run side by side. dalgalar plays a fixed
 * timeline of spawn patterns, mostly handed to sancak methods, plus buyukler pieces and ganimet
 * pickups. terra loops forever, spawning yanlar pieces along both edges. The two share only the
 * nehirgel and winzonegel fields: dalgalar raises them, terra reacts to them and clears nehirgel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level19 : MonoBehaviour
{
    /// <summary>
    /// Start replaces any inspector value with the component found by the GameController tag.
    /// dalgalar reads ananinki, tutinki, kalanganimet and oyunbitti from it.
    /// </summary>
    public oyunkontrol annen;
    /// <summary>
    /// Taken from this same GameObject in Start. It supplies the ground and colour choices and
    /// every pattern method dalgalar calls.
    /// </summary>
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    /// <summary>
    /// Index into scrollBGtut.materyal, derived from zeminkod. If the enum value matches no case,
    /// it stays at its default of 0.
    /// </summary>
    int zkod;
    /// <summary>
    /// Value handed to gunestut.rendupdate, derived from renkkod in the same way as zkod.
    /// </summary>
    int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// dalgalar indexes entries up to 2, so at least three are needed.
    /// </summary>
    public GameObject[] dusmanlar;
    /// <summary>
    /// Indices 0 to 3 are passed directly and other calls pick a random element, so at least four
    /// entries are needed. An empty array would make Random.Range(0, 0) return 0 and the index
    /// throw.
    /// </summary>
    public GameObject[] engeller;
    public GameObject ganimet;
    /// <summary>
    /// Entries 0 and 1 are placed by dalgalar at fixed x positions on the spawn row.
    /// </summary>
    public GameObject[] buyukler;
    /// <summary>
    /// terra picks entries 0 to 2 at random for edge pieces. It uses 3, 4, 5 and 6 as single centre
    /// pieces in its special patterns, so at least seven entries are needed.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    /// <summary>
    /// Read from the PlayerPrefs key cl in Start. Used as the index into annen.ananinki and
    /// annen.tutinki.
    /// </summary>
    public int cl;
    /// <summary>
    /// Raised by dalgalar shortly before winzone appears. terra never clears it, so once set the
    /// edge spawning stays in its final pair mode.
    /// </summary>
    bool winzonegel;
    /// <summary>
    /// Raised by dalgalar 0.8 s before each buyukler[0] piece. terra answers with one widened pair
    /// and then clears it.
    /// </summary>
    bool nehirgel;
    /// <summary>
    /// terra uses only its y and z, as the row for every edge piece; x is set again before each
    /// spawn.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4, 0, 54);

    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");

        // FindWithTag returns null when no active object has the tag, and the GetComponent call
        // would then throw.
        GameObject oyunkontrolsc = GameObject.FindWithTag("GameController");
        annen = oyunkontrolsc.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1715;

        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground choice to a material slot. For example, kayalik gives zkod 4 and selects
        // materyal[4], so materyal needs entries up to index 7 for kar.
        switch (zeminkod)
        {
            case zemininit.cimen:
                zkod = 0; break;
            case zemininit.cimenaydin:
                zkod = 1; break;
            case zemininit.cimensari:
                zkod = 2; break;
            case zemininit.corak:
                zkod = 3; break;
            case zemininit.kayalik:
                zkod = 4; break;
            case zemininit.kum:
                zkod = 5; break;
            case zemininit.camur:
                zkod = 6; break;
            case zemininit.kar:
                zkod = 7; break;
        }
        GameObject zeminsc = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminsc.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        renkkod = sancaktut.renkinitsecimi;
        // Same mapping for the colour choice, from kirmizi as 0 through kahve as 4.
        switch (renkkod)
        {
            case renkinit.kirmizi:
                rkod = 0; break;
            case renkinit.mavi:
                rkod = 1; break;
            case renkinit.yesil:
                rkod = 2; break;
            case renkinit.beyaz:
                rkod = 3; break;
            case renkinit.kahve:
                rkod = 4; break;
        }
        GameObject gunessc = GameObject.FindWithTag("isik");
        gunestut = gunessc.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        // No position is given, so the piece keeps its prefab's own transform.
        Instantiate(Baslangic_terra);
        // dalgalar reaches its first wait before it touches nehirgel or winzonegel. terra
        // resetting both flags on its first step therefore cannot erase a raised flag.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    IEnumerator terra()
    {
        // y and z come from pozisyondeger, so every edge piece starts on the same row.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        // Each pass raises at most one pattern flag. Each pattern that runs clears its flag and
        // sets normalgel back to true.
        bool soliri = false, sagiri = false, solorta = false, sagorta = false, normalgel = true;
        winzonegel = false;
        nehirgel = false;
        while (true)
        {
            // The int overload of Random.Range excludes its upper bound. loto < 7 therefore gives
            // a 7 in 100 chance per pass, and the second draw of 0 to 3 picks one of the four
            // patterns with equal odds.
            int loto = Random.Range(0, 100);
            if (loto < 7)
            {
                normalgel = false;
                loto = Random.Range(0, 4);
                if (loto == 0)
                {
                    soliri = true;
                }
                if (loto == 1)
                {
                    sagiri = true;
                }
                if (loto == 2)
                {
                    solorta = true;
                }
                if (loto == 3)
                {
                    sagorta = true;
                }
            }
            //çıkışzone
            GameObject yanal;
            // Final mode: each pass spawns one far-edge pair and waits 0.2 s. normalgel is
            // switched off and never restored, and the patterns below are skipped by their
            // winzonegel checks.
            if (winzonegel)
            {
                normalgel = false;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
            }
            // Waits 0.2 s, spawns one pair with a wider middle gap, then holds 0.9 s before
            // clearing the flag. Edge spawning pauses about 1.1 s in total.
            if (nehirgel)
            {
                yield return new WaitForSeconds(.2f);
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.9f);
                // Cleared before the pattern checks below, so a pattern flag raised at the top of
                // this pass can still run in the same pass.
                nehirgel = false;
                normalgel = true;
            }
            // Five right-side pieces at x 6 to 13.5, one shared prefab, spaced over four 0.2 s
            // waits, with yanlar[4] once at x 0.
            if (soliri && !nehirgel && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = 0;
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[4], pok, rok);
                }
                pok.x = Random.Range(6, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                soliri = false;
                normalgel = true;
            }
            // The left-side counterpart, with yanlar[3] at x 0. It then spawns one piece at x -10
            // to -6 and one at -13 to -11 per step, for eight 0.2 s steps, about 1.6 s in all.
            if (sagiri && !nehirgel && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 0;
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[3], pok, rok);
                }
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                sagiri = false;
                normalgel = true;
            }
            // Right-side pieces plus one yanlar[5] or yanlar[6] at x -9; Random.Range(5, 7)
            // chooses between the two.
            if (solorta && !nehirgel && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                pok.x = -9;
                // Checked after a wait. If dalgalar raised nehirgel during that wait, the x -9
                // piece is left out.
                if (!nehirgel)
                {
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);
                }
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = 9;
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                solorta = false;
                normalgel = true;
            }
            // The left-side counterpart of the previous pattern, with the yanlar[5] or yanlar[6]
            // piece at x 9 and the same nehirgel check after a wait.
            if (sagorta && !nehirgel && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 9;
                if (!nehirgel)
                {
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);
                }
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                sagorta = false;
                normalgel = true;
            }
            //normalgelmesi
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
            }
        }
    }

    /// <summary>
    /// Plays the stage timeline once. Each yield return StartCoroutine waits until the nested
    /// sancak coroutine finishes. Each SB_ call spawns right away and returns the seconds to wait
    /// before the next step.
    /// </summary>
    IEnumerator dalgalar()
    {
        // The intro runs only while ananinki[cl] is 0 and tutinki[cl] is positive. Each run
        // decrements tutinki[cl] after its 2.5 s wait.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(2.5f);
            annen.tutinki[cl]--;
        }
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        // Example: with the intro and ananinki[cl] at 0, the first pattern starts 2.5 + 1 + 1.5 =
        // 5 s after Start.
        yield return new WaitForSeconds(1);
        if (annen.ananinki[cl] == 0)
        {
            yield return new WaitForSeconds(1.5f);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(.6f);
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        // terra reads the flag at the top of its next pass. That can come up to about 1.6 s later
        // if it is in the middle of a pattern.
        nehirgel = true;
        yield return new WaitForSeconds(.8f);
        pozisyon.x = 0;
        Instantiate(buyukler[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        //fırsat
        pozisyon.x = -2;
        // The ganimet and its 0.8 s wait both depend on kalanganimet. With none left, the rest of
        // the timeline runs 0.8 s sooner.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(.8f);
        }
        yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(.8f);
        pozisyon.x = -3;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        pozisyon.x = -2;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(.8f);
        }
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return new WaitForSeconds(1);
        pozisyon.x = -3;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1f);
        // From here the opening run repeats, with a second nehirgel signal and buyukler[0].
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(.6f);
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        nehirgel = true;
        yield return new WaitForSeconds(.8f);
        pozisyon.x = 0;
        Instantiate(buyukler[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(.8f);
        pozisyon.x = -3;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        // Three patterns back to back, with no extra wait beyond the seconds each returns.
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(.6f);
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        // terra switches to pair-only edges. winzone follows 0.8 s later unless annen.oyunbitti is
        // already set; this coroutine then ends while terra keeps looping.
        winzonegel = true;
        yield return new WaitForSeconds(.8f);
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
