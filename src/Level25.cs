/*
 * Scripts one level by running two coroutines together: a fixed sequence of enemy, obstacle,
 * large-object and pickup spawns, and an endless loop that spawns side scenery at a fixed spawn
 * row. Start must run first, because it finds the GameController, ground and light objects by tag,
 * reads the sancak component, and sets the ground material and light colour from its settings. The
 * only state the coroutines share is winzonegel: dalgalar sets it near the end of its sequence,
 * and from then on terra spawns only a simple pair of side pieces every 0.2 seconds. When the
 * sequence ends, winzone is spawned unless the game is already over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Needs a sancak component on the same GameObject, and objects tagged "GameController", "zemin"
/// and "isik" in the scene, or the lookups in Start fail.
/// </summary>
public class Level25 : MonoBehaviour
{

    /// <summary>
    /// Public, but Start always replaces it with the oyunkontrol found by tag, so an Inspector
    /// value is not kept.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Indexes derived in Start: zkod selects from scrollBG.materyal and rkod is passed to
    /// gunes.rendupdate.
    /// </summary>
    private int zkod, rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;

    /// <summary>
    /// dalgalar uses dusmanlar[0], engeller[0] to engeller[4] and buyukler[0] and [1], so these
    /// arrays need at least 1, 5 and 2 elements.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;

    /// <summary>
    /// Sets the y and z of every piece terra spawns (0 and 54); terra sets only x per piece.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);

    /// <summary>
    /// terra picks pieces 0 to 2 at random, places 3 and 4 singly, and picks 5 or 6 at random, so
    /// at least seven elements are required.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;

    public GameObject winzone;
    /// <summary>
    /// Read from PlayerPrefs in Start and used as the index into annen.ananinki and annen.tutinki.
    /// </summary>
    public int cl;

    /// <summary>
    /// Written by dalgalar and read by terra. Both run on Unity's main thread, so terra sees a
    /// change only at its next check after a yield. Nothing shown ever clears it.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// terra starts it as false and only ever sets it to false, so the shown code never runs the
    /// block that depends on it being true.
    /// </summary>
    private bool nehirgel;

    void Start()
    {
        // GetInt returns 0 when the key is missing, so a fresh install indexes element 0.
        cl = PlayerPrefs.GetInt("cl");

        GameObject game = GameObject.FindWithTag("GameController");
        annen = game.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1715;

        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;

        // The eight zemininit cases map, in order, to 0 through 7. A value outside them leaves
        // zkod at its default of 0, so materyal needs at least eight entries.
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
        GameObject zemin = GameObject.FindWithTag("zemin");
        scrollBGtut = zemin.GetComponent<scrollBG>();

        // Setting sharedMaterial changes the material asset used by every renderer that shares it,
        // not just this ground.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;

        // Same scheme as zkod: five colours map to 0 to 4, and any other value leaves rkod at 0.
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
        GameObject gunesobje = GameObject.FindWithTag("isik");

        gunestut = gunesobje.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        annen.dostvurmamali = true;
        Instantiate(Baslangic_terra);
        // Both coroutines start in the same frame, so the scenery loop runs during dalgalar's
        // opening delay and during its first-run branch.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }
    IEnumerator terra()
    {
        // Only the y and z of this initial position are used, because every spawn assigns pok.x
        // first.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;


        bool soliri = false;
        bool sagiri = false;
        bool solorta = false;
        bool sagorta = false;

        // Only one special pattern flag is set per iteration, and each block clears its own flag
        // and restores normalgel, so normal spawning resumes after the pattern.
        bool normalgel = true;

        winzonegel = false;
        nehirgel = false;

        while (true)
        {

            // Random.Range with ints excludes the upper bound, so loto is 0 to 99 and values 0 to
            // 6 give a 7% chance per iteration. The next draw of 0 to 3 picks one of four patterns
            // evenly.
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
            // After dalgalar sets winzonegel, this is the only block that spawns, because the
            // pattern and normal blocks all require !winzonegel. That leaves one piece on each
            // side (x -11..-9 and 9.5..13.5) every 0.2 s.
            if (winzonegel)
            {

                normalgel = false;
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
            }

            if (nehirgel)
            {
                yield return new WaitForSeconds(.2f);
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.9f);
                nehirgel = false;
                normalgel = true;
            }

            // Puts piece 4 at x 0 and five pieces on the right (x 6..13.5), all of the same type.
            // It takes 0.8 s over four waits.
            if (soliri && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = 0;
                if (!nehirgel && !winzonegel)
                {
                    // No yield has happened since the outer check, so this test still matches it
                    // and piece 4 always spawns here.
                    Instantiate(yanlar[4], pok, rok);
                }
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                soliri = false;
                normalgel = true;
            }
            // Mirrors soliri on the left: piece 3 at x 0 with two columns (x -10..-6 and
            // -13..-11), refilled eight times with a wait of 0.2 s, about 1.6 s in all. Only the
            // outer column re-rolls its piece type.
            if (sagiri && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                // The int -10 mixed with the float -6f resolves to the float overload, so x is
                // continuous in [-10, -6].
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 0;
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[3], pok, rok);
                }
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                sagiri = false;
                normalgel = true;
            }
            // Builds two right-hand columns (x 6..10 and 11..13) over four 0.2 s waits. On the
            // second step a piece 5 or 6 and a random side piece spawn at x -9.
            if (solorta && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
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
                // This test runs after a yield, so it reflects any change made to nehirgel while
                // the coroutine waited. winzonegel is not re-checked here.
                if (!nehirgel)
                {
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);
                }
                yanal = yanlar[Random.Range(0, 3)];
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
            // Mirrors solorta on the left (x -10..-6 and -13..-11), with the piece 5 or 6 placed
            // at x 9 on the second step.
            if (sagorta && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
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
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                pok.x = Random.Range(-10, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
                sagorta = false;
                normalgel = true;
            }
            // The default step, used when no pattern is active: two pieces on each side, then a
            // 0.2 s wait. The last two share a type, because yanal is not re-rolled before the
            // fourth spawn.
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                GameObject yanal = yanlar[Random.Range(0, 3)];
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
    IEnumerator dalgalar()
    {
        // Runs only when ananinki[cl] is 0 and tutinki[cl] is positive. After the 2.5 s wait it
        // decrements tutinki[cl], so the branch stops running once that count reaches 0.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(2.5f);
            annen.tutinki[cl]--;
        }
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);

        Quaternion rotasyon = Quaternion.identity;

        yield return new WaitForSeconds(1f);

        // Yielding a started coroutine suspends this sequence until D2_KE4 finishes, so the waves
        // run one after another rather than overlapping.
        yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[4], engeller[3]));

        pozisyon.x = -3f;

        Instantiate(buyukler[0], pozisyon, rotasyon);

        yield return new WaitForSeconds(1f);

        yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[4]));

        pozisyon.x = 3f;
        Instantiate(buyukler[1], pozisyon, rotasyon);

        yield return new WaitForSeconds(1f);

        yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[0], dusmanlar[0], engeller[4], engeller[1], engeller[2], engeller[3]));

        // The float returned by the SB_ call is used as the wait, so each call spawns its group
        // and this sequence waits for the length of time it returns.
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[0], engeller[4]));

        yield return new WaitForSeconds(1.5f);

        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[0], engeller[4]));

        yield return new WaitForSeconds(1f);

        pozisyon.x = -2f;

        // A pickup is spawned only while annen.kalanganimet is above zero. This check is repeated
        // before each ganimet spawn.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
        }

        yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[4]));

        yield return new WaitForSeconds(1f);

        pozisyon.x = -3f;

        Instantiate(buyukler[0], pozisyon, rotasyon);

        yield return new WaitForSeconds(1f);

        yield return new WaitForSeconds(sancaktut.SB_A(1, engeller[4], engeller[4], engeller[4]));

        yield return new WaitForSeconds(1.5f);

        // The last obstacle is chosen at random from every entry in engeller, not just the first
        // five.
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

        pozisyon.x = 3f;

        Instantiate(buyukler[1], pozisyon, rotasyon);

        yield return new WaitForSeconds(1.5f);

        pozisyon.x = 2f;

        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
        }



        yield return new WaitForSeconds(1f);

        yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));

        yield return new WaitForSeconds(1.5f);

        yield return new WaitForSeconds(sancaktut.SB_E_X(engeller[4], engeller[4], dusmanlar[0]));
        // Set before the last three spawn calls, so terra switches to its end pattern while those
        // groups are still running.
        winzonegel = true;
        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[2], engeller[3]));

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], engeller[4]));

        yield return StartCoroutine(sancaktut.D2_KE4(12, 2, dusmanlar[0], dusmanlar[0], engeller[0], engeller[4], engeller[2], engeller[3]));

        yield return new WaitForSeconds(1f);

        // Checked after the final wave and delay, so a game that has already ended does not get a
        // winzone. The coroutine then returns.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
