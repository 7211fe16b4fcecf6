/*
 * Runs one level's scripted play. Start links this object to the scene's game controller, ground
 * scroller and light, then starts two coroutines that run side by side. dalgalar plays nineteen
 * enemy and obstacle waves in a fixed order through the sancak component's pattern methods, with
 * short pauses between them. It then raises winzonegel and spawns the win zone. terra loops
 * forever, spawning side scenery at z 54 about every 0.2 s, with occasional longer bursts packed
 * onto one side. winzonegel is the only state the two coroutines share, and once set it switches
 * terra to a sparse edge-only pattern.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level30 : MonoBehaviour
{
    /// <summary>
    /// Start replaces this with the controller found by tag, so a value set in the Inspector does
    /// not survive.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Index into scrollBGtut.materyal, from 0 to 7, mapped from sancak's ground choice in Start.
    /// </summary>
    private int zkod;
    /// <summary>
    /// Index passed to gunes.rendupdate, from 0 to 4, mapped from sancak's colour choice in Start.
    /// </summary>
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;

    /// <summary>
    /// terra takes y 0 and z 54 from here for every side piece and chooses x itself.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);

    /// <summary>
    /// Start instantiates entries 0 to 2 without a position, so at least three are needed.
    /// </summary>
    public GameObject[] jenerikler;
    /// <summary>
    /// dalgalar indexes entries 0 to 2.
    /// </summary>
    public GameObject[] dusmanlar;
    /// <summary>
    /// dalgalar uses fixed indexes up to 4 and also picks random entries across the whole array, so
    /// at least five are needed.
    /// </summary>
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// terra picks index 0 or 1 at random and places index 2 as a fixed piece, so at least three
    /// entries are needed.
    /// </summary>
    public GameObject[] yanlar;

    public GameObject Baslangic_terra;
    public GameObject winzone;

    /// <summary>
    /// Level slot read in Start and used to index annen.ananinki.
    /// </summary>
    public int cl;

    /// <summary>
    /// dalgalar sets this after the last wave, and terra tests it at the top of each loop. terra
    /// clears it when it starts.
    /// </summary>
    private bool winzonegel;
    private bool nehirgel;

    void Start()
    {
        // If the "cl" key is absent, PlayerPrefs.GetInt returns 0, so slot 0 is used.
        cl = PlayerPrefs.GetInt("cl");
        GameObject gc = GameObject.FindWithTag("GameController");
        annen = gc.GetComponent<oyunkontrol>();
        // Per-level value written into the shared controller each time this level starts.
        annen.skorkiyas = 2800;
        // gamefromblack runs and the haberci prefab is spawned only when this slot's entry is 0.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>();
        // Turns the ground choice into a material index. A value not listed here leaves zkod at
        // its default of 0.
        zeminkod = sancaktut.zemininitsecimi;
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
        gc = GameObject.FindWithTag("zemin");
        scrollBGtut = gc.GetComponent<scrollBG>();
        // zkod must be below the length of materyal or this throws.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        renkkod = sancaktut.renkinitsecimi;
        // The colour choice is mapped the same way. Unlisted values leave rkod at 0.
        switch (renkkod)
        {
            case renkinit.kirmizi: rkod = 0; break;
            case renkinit.mavi: rkod = 1; break;
            case renkinit.yesil: rkod = 2; break;
            case renkinit.beyaz: rkod = 3; break;
            case renkinit.kahve: rkod = 4; break;
        }
        gc = GameObject.FindWithTag("isik");
        gunestut = gc.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // These run before either coroutine starts, so they are already in effect when the first
        // wave spawns.
        annen.dostvurmamali = true;
        gunestut.moradikisik();
        Instantiate(Baslangic_terra);
        // StartCoroutine runs dalgalar up to its first yield right away, so wave 1 is already
        // under way when terra begins.
        StartCoroutine(dalgalar());
        // terra never finishes on its own and keeps running until this GameObject is deactivated
        // or destroyed.
        StartCoroutine(terra());
        Instantiate(jenerikler[0]);
        Instantiate(jenerikler[1]);
        Instantiate(jenerikler[2]);
    }

    IEnumerator terra()
    {
        // Only pok.x changes from here on. Each Instantiate reads x at that moment, so every x is
        // set before the spawn that uses it.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool solorta = false;
        bool sagorta = false;
        bool normalgel = true;
        // Clears the flag so a fresh run starts in the normal pattern.
        winzonegel = false;

        while (true)
        {
            // Each pass rolls 0 to 99. Below 7 (a 7% chance) a burst replaces the plain row. The
            // integer Random.Range(0, 2) gives only 0 or 1, so exactly one of solorta or sagorta
            // is set.
            int loto = Random.Range(0, 100);
            if (loto < 7)
            {
                normalgel = false;
                loto = Random.Range(0, 2);
                if (loto == 0)
                {
                    solorta = true;
                }
                if (loto == 1)
                {
                    sagorta = true;
                }
            }
            GameObject yanal;
            // Once the waves are over, each pass puts one random piece near each edge (x -11 to -9
            // and 9.5 to 13.5) and waits 0.2 s. Every other branch tests !winzonegel, so later
            // burst rolls still set a flag but nothing acts on it.
            if (winzonegel)
            {
                normalgel = false;
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            // This burst packs pieces onto the positive-x side (6 to 13) over four steps with
            // waits totalling 1.0 s. Midway it adds yanlar[2] at x -9 and a piece at x 9.
            // winzonegel is checked only on entry, so a running burst finishes even if the waves
            // end during it.
            if (solorta && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.4f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                pok.x = -9f;
                Instantiate(yanlar[2], pok, rok);
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = 9f;
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                // Because normalgel is restored here, the plain row below also runs in this same
                // pass, straight after the burst.
                solorta = false;
                normalgel = true;
            }
            // Mirror burst on the negative-x side (-13 to -6), with yanlar[2] at x 9. Its four
            // waits total 0.8 s.
            if (sagorta && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 9f;
                Instantiate(yanlar[2], pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                sagorta = false;
                normalgel = true;
            }
            // Plain row: two pieces on the left (-10 to -6 and -13 to -11) and one on the right (6
            // to 12) that reuses the second left piece's prefab. Every path through the loop
            // reaches a yield, so while(true) never spins within one frame.
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    IEnumerator dalgalar()
    {
        // pozisyon is used only for ganimet drops, and its x is set to a fixed value before each
        // drop.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;

        //1
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[2]));
        // Waves run strictly one after another. Calls wrapped in StartCoroutine are awaited until
        // they finish. The other pattern methods return a float that becomes the wait before the
        // next step. Fixed gaps of 0.6 to 0.8 s separate most waves.
        yield return new WaitForSeconds(0.6f);
        //2
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        // Waves 3 to 5 repeat the same SB_D1 call with no gap between them, and each call draws a
        // fresh random obstacle from the whole engeller array.
        yield return new WaitForSeconds(0.6f);
        //3
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        //4
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        //5
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        //6
        yield return StartCoroutine(sancaktut.D2_KE4(6, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[4]));
        yield return new WaitForSeconds(0.6f);
        //7
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        //8
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -3f;
        // First loot drop, at x -3. When the controller reports no kalanganimet left, both the
        // drop and its 0.6 s pause are skipped.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        //9
        yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        // The SB_D2 then SB_A pair of waves 9 and 10 recurs at 12–13 and 16–17, with a 0.8 s gap
        // after each SB_D2 and 0.6 s after each SB_A.
        yield return new WaitForSeconds(0.8f);
        //10
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        //11
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[2]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = 3f;
        // Second loot drop at x 3, gated the same way.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        //12
        yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.8f);
        //13
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        // The next D4_KE7 call (wave 14) repeats waves 1, 11 and 18 except that its first argument
        // is 1f instead of 2f.
        yield return new WaitForSeconds(0.6f);
        //14
        yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[2]));
        yield return new WaitForSeconds(0.6f);
        //15
        yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        // Wave 15 here and the final wave 19 both pass dusmanlar[2] in both enemy slots with a
        // first argument of 1.
        yield return new WaitForSeconds(0.6f);
        //16
        yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.8f);
        //17
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        //18
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[2]));
        yield return new WaitForSeconds(0.6f);
        //19
        yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        //WİN_ZONEEEEEEEEE
        winzonegel = true;
        // winzonegel is set first, so terra switches to its edge pattern even when the win zone is
        // not spawned; annen.oyunbitti only stops the spawn. dalgalar ends here, while terra keeps
        // running.
        if (!annen.oyunbitti) Instantiate(winzone); //winzone'u göster
    }
}
