/*
 * Runs one timed level. Start looks up the GameController's oyunkontrol and the sancak on this
 * object, and turns the chosen ground and colour enums into a material index and a light index. It
 * then launches three coroutines that run side by side. terra adds side scenery every 0.8 s and
 * terra2 adds obstacles every 0.2 s at x -10 to -6, outside the -4..4 band the waves use. dalgalar
 * plays nine shuffled D4_KE7X waves back to back, with optional loot after the first two. Both
 * scenery coroutines loop forever; only dalgalar ends, and it spawns winzone if the game is not
 * over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level32 : MonoBehaviour
{
    /// <summary>
    /// Start finds this by tag, replacing any Inspector value. dalgalar reads its kalanganimet and
    /// oyunbitti each time it decides on loot or the win zone.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    private zemininit zeminkod;
    private renkinit renkkod;
    private int zkod;
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject winzone;
    public GameObject baster;
    /// <summary>
    /// Only the y component (0) is read, as the spawn height in terra and terra2; each coroutine
    /// sets its own z values.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);
    /// <summary>
    /// Start reads this from the PlayerPrefs key "cl" and uses it as an index into annen.ananinki,
    /// so it must lie within that array's bounds.
    /// </summary>
    public int cl;

    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");

        GameObject anne = GameObject.FindWithTag("GameController");
        annen = anne.GetComponent<oyunkontrol>();
        // Sets the controller's skorkiyas to this level's value of 3870; Level33 writes 915 here
        // instead.
        annen.skorkiyas = 3870;
        // When the controller's entry for this level is 0, gamefromblack runs and one haberci is
        // spawned. Any other value skips both.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        // sancak must be on this same GameObject, because its two enum selections choose the
        // ground material and the light colour below.
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;

        // Turns the ground enum into an index into scrollBG.materyal. An enum value not listed
        // here leaves zkod at its default of 0, so the first material is used.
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

        GameObject zemindis = GameObject.FindWithTag("zemin");
        scrollBGtut = zemindis.GetComponent<scrollBG>();
        // Assigning sharedMaterial changes the material shared by every renderer that uses it.
        // materyal needs at least eight entries to cover index 7 (kar).
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
        // Same kind of mapping for the light colour, giving indices 0 to 4. An unlisted value
        // leaves rkod at 0.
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

        GameObject isikcilik = GameObject.FindWithTag("isik");
        gunestut = isikcilik.GetComponent<gunes>();
        // rendupdate gets the colour index before guzelisik is called; Level33 calls only
        // rendupdate.
        gunestut.rendupdate(rkod);
        gunestut.guzelisik();
        Instantiate(baster);

        // The three coroutines run independently. dalgalar finishing does not stop terra or
        // terra2, which keep looping while this MonoBehaviour's object stays active.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
        StartCoroutine(terra2());
    }

    /// <summary>
    /// First places three side pieces at z 0, 14 and 28, then adds one at z 42 every 0.8 s. Every
    /// piece is at x 0.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(0f, pozisyondeger.y, 0f);
        Quaternion rok = Quaternion.identity;

        Instantiate(yanlar[0], pok, rok);
        pok.z = 14f;
        Instantiate(yanlar[3], pok, rok);
        pok.z = 28f;
        Instantiate(yanlar[2], pok, rok);
        pok.z = 42f;
        while (true)
        {
            int loto = Random.Range(0, 10);
            // Reset on each pass because the large-piece branch moves pok to z 49.
            pok.z = 42f;
            // Random.Range(0, 10) returns 0 to 9, so loto <= 1 gives a 2-in-10 chance of a random
            // piece from yanlar[0..3]. The int upper bound is exclusive, so yanlar needs four
            // entries. The other 8 in 10 passes place yanlar[0].
            if (loto <= 1)
            {
                GameObject yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
            }
            else
            {
                GameObject yanal = yanlar[0];
                Instantiate(yanal, pok, rok);
                // A second, independent roll: values 0 to 4 out of 10 add buyukler[0] at z 49.
                // About 0.8 × 0.5 = 40% of passes therefore get a large piece.
                loto = Random.Range(0, 10);
                if (loto < 5)
                {
                    pok.z = 49f;
                    Instantiate(buyukler[0], pok, rok);
                }
            }
            yield return new WaitForSeconds(0.8f);

        }
    }

    /// <summary>
    /// Every 0.2 s spawns a random engeller prefab at z 54, with x drawn from -10 to -6. That is
    /// five per second for as long as the coroutine runs.
    /// </summary>
    IEnumerator terra2()
    {
        Vector3 pok = new Vector3(0f, pozisyondeger.y, 0f);
        Quaternion rok = Quaternion.identity;
        pok.z = 54f;
        while (true)
        {
            pok.x = Random.Range(-10f, -6f);
            // Range(0, engeller.Length) can pick any entry. An empty engeller array would fail at
            // the indexing.
            Instantiate(engeller[Random.Range(0, engeller.Length)], pok, rok);
            yield return new WaitForSeconds(0.2f);

        }
    }

    /// <summary>
    /// Waits 1 s, then runs nine D4_KE7X waves strictly one after another, because yield return
    /// StartCoroutine suspends until the inner wave finishes. With zorluk 1, each wave takes 29 ×
    /// 0.2 s + 0.6 s = 6.4 s. The whole run is therefore about 61 s, counting both loot pauses and
    /// the final 1 s.
    /// </summary>
    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;
        yield return new WaitForSeconds(1f);

        // A is dusmanlar[0] and B is dusmanlar[1], while C and D alternate between dusmanlar[0]
        // and [2] from call to call. E and F (engeller[0] and [1]) form the agac pool.
        // engeller[2], [3], [0], [1], [2] form the five-entry engel pool, so engeller[2] is twice
        // as likely there.
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

        // Loot goes at a fixed x: 3 here and -2 after the second wave. When kalanganimet is 0,
        // both the spawn and its 0.6 s pause are skipped, so the next wave starts at once.
        pozisyon.x = 3f;
        if(annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }

        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

        pozisyon.x = -2f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }

        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
        yield return StartCoroutine(D4_KE7X(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

        yield return new WaitForSeconds(1f);
        // The win zone is spawned only if the game has not ended during the waves; otherwise the
        // coroutine just finishes.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }

    }

    /// <summary>
    /// Plays each of ten spawn patterns once, in random order, then pauses 0.6 s. After each spawn
    /// step it waits 1.2 - zorluk seconds, so a larger zorluk shortens every gap; at 1f each gap is
    /// 0.2 s. Spawns appear at z 54, in a left band (x -4 to -2.4) or a right band (x 2.4 to 4).
    /// </summary>
    public IEnumerator D4_KE7X(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F, GameObject G, GameObject H, GameObject I, GameObject J, GameObject K)
    {
        int count = 0;
        int result = 0;
        GameObject[] agac = new GameObject[2] { E, F };
        GameObject[] engel = new GameObject[5] { G, H, I, J, K };
        // Shuffles the pattern ids 1 to 10 by swapping each slot with a randomly chosen slot.
        // Swapping only reorders the array, so every id still appears once. Example: if i=0 draws
        // rndNo 3, the array starts 4, 2, 3, 1, 5.
        int[] src ={
                        1, 2, 3, 4, 5, 6, 7, 8, 9, 10};
        int[] temp = new int[10];
        for (int i = 0; i < 10;i++ )
        {
            temp[i] = src[i];
            int rndNo = UnityEngine.Random.Range(0, 10);
            src[i] = src[rndNo];
            src[rndNo] = temp[i];
        }
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Each pass reads the next shuffled id, so the do-while runs exactly ten times and no
        // pattern repeats within one call.
        do
        {
            result = src[count];
            switch (result)
            {
                // Cases 1 and 2 are single steps with one gap each. Cases 4 to 6 have four gaps
                // and the rest have three, for 29 gaps per call.
                case 1:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 2:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 3:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    // agac and engel draw a random member on every spawn, so repeated spawns
                    // within one pattern can differ.
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 4:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 5:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 6:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(F, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(F, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 7:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 8:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 9:
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = Random.Range(-4f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
                case 10:
                    // Pattern 10 uses fixed x values instead of random ones. B at -3 and D at -2.4
                    // sit 0.6 apart on the left.
                    pozisyon.x = -3f;
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = -2.4f;
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = 2.4f;
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    // No x is set here, so this engel piece reuses the 2.4 left over from the
                    // previous step.
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    pozisyon.x = -3f;
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = -2.4f;
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = 2.4f;
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(1.2f - zorluk);
                    break;
            }
            count++;
        } while (count < 10);

        // Closing pause between consecutive waves; it does not depend on zorluk.
        yield return new WaitForSeconds(0.6f);

    }


}
