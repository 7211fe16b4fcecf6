/*
 * Builds one timed level. Start reads the saved index cl, configures the object tagged
 * GameController and applies ground and color choices taken from the sancak component on this
 * object. It then spawns baster and launches three coroutines that run side by side. terra and
 * terra2 spawn scenery pieces forever on fixed timers. dalgalar plays an optional intro, then six
 * rounds of D4_KE7X with pickups between the first rounds, and finally spawns winzone unless
 * annen.oyunbitti is set. Every spawn uses identity rotation, and wave spawns sit at z 54 with x
 * picking the left lane [-4, -2.4] or the right lane [2.4, 4].
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Level23 : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start from the object tagged GameController. dalgalar reads and changes its
    /// fields ananinki, tutinki, kalanganimet and oyunbitti, and the coroutines that do this are
    /// started only at the end of Start.
    /// </summary>
    public oyunkontrol annen;
    /// <summary>
    /// Taken from this same GameObject in Start, so a sancak component must sit beside Level23;
    /// only its two init selections are read here.
    /// </summary>
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Indices derived in Start from the two enum selections; a selection that matches no case
    /// leaves them at the int default 0.
    /// </summary>
    private int zkod;
    private int rkod;

    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// dalgalar reads dusmanlar[0..1] and engeller[0..3], and terra2 draws from any engeller
    /// element, so the inspector arrays must be at least that long.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;
    /// <summary>
    /// terra indexes yanlar[0..3] and buyukler[0], so yanlar needs at least four entries.
    /// </summary>
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject winzone;
    public GameObject baster;
    /// <summary>
    /// Read from PlayerPrefs key cl, which is 0 when the key is absent, and used to pick this
    /// level's slot in annen.ananinki and annen.tutinki.
    /// </summary>
    public int cl;
    /// <summary>
    /// Only its y value, 0, is read, by terra and terra2.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyunkontroltut = GameObject.FindWithTag("GameController");            //annen bebegi tut

        annen = oyunkontroltut.GetComponent<oyunkontrol>();
        // A value for this level written onto the shared controller; Level24 writes 2600 into the
        // same field.
        annen.skorkiyas = 2000;
        sancaktut = this.GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;                   //zemin init kod
        // Maps the ground selection to an index into scrollBG.materyal in enum order, cimen 0
        // through kar 7, so materyal needs eight entries.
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
        GameObject zemintut = GameObject.FindWithTag("zemin");          //zemin tut
        scrollBGtut = zemintut.GetComponent<scrollBG>();        //mat ayarla
        // sharedMaterial replaces the material on the renderer's shared asset rather than creating
        // a per-object instance.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];


        renkkod = sancaktut.renkinitsecimi;                     //renk init kod
        // Maps the color selection to 0 through 4 in the same way; an unmatched value leaves rkod
        // at 0.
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
        GameObject gunestut2 = GameObject.FindWithTag("isik");          //renkleri degistir
        gunestut = gunestut2.GetComponent<gunes>();
        // rendupdate gets the color index first, and guzelisik is then called; Level24 calls only
        // rendupdate.
        gunestut.rendupdate(rkod);
        gunestut.guzelisik();

        // The single-argument Instantiate keeps the prefab's own position and rotation.
        Instantiate(baster);

        // All three start in the same frame. terra and terra2 never end on their own, so they keep
        // spawning after winzone appears, until this component's GameObject is disabled or
        // destroyed.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
        StartCoroutine(terra2());
    }
    /// <summary>
    /// Places yanlar pieces at z 0, 14 and 28, then keeps spawning one at z 42 every 0.7 s, so
    /// pieces sit 14 apart along z.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
        Quaternion rok = Quaternion.identity;
        Instantiate(yanlar[0], pok, rok);
        pok.z = 14;
        Instantiate(yanlar[3], pok, rok);
        pok.z = 28;
        Instantiate(yanlar[2], pok, rok);
        pok.z = 42;
        while (true)
        {
            // The int overload of Range yields 0..9, so loto <= 1 is a 2-in-10 chance of a random
            // piece from yanlar[0..3]; otherwise yanlar[0] is used.
            int loto = Random.Range(0, 10);
            // Reset on each pass because the buyukler branch leaves pok.z at 49.
            pok.z = 42;
            GameObject yanal;
            if (loto <= 1)
            {
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
            }
            else
            {
                yanal = yanlar[0];
                Instantiate(yanal, pok, rok);
                // A second draw below 5 is a 5-in-10 chance, so buyukler[0] appears at z 49 on
                // about 0.8 × 0.5 = 40% of ticks.
                loto = Random.Range(0, 10);
                if (loto < 5)
                {
                    pok.z = 49;
                    Instantiate(buyukler[0], pok, rok);
                }

            }
            yield return new WaitForSeconds(0.7f);
        }
    }
    /// <summary>
    /// Every 0.2 s, spawns a random engeller element at z 54 with x in [-10, -6], left of the left
    /// lane. It runs independently of the waves.
    /// </summary>
    IEnumerator terra2()
    {
        Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
        Quaternion rok = Quaternion.identity;
        pok.z = 54;
        while (true)
        {
            pok.x = Random.Range(-10.0f, -6.0f);
            Instantiate(engeller[Random.Range(0, engeller.Length)], pok, rok);
            yield return new WaitForSeconds(0.2f);
        }
    }
    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;

        // The intro runs only when this level's ananinki slot is 0 and its tutinki slot is
        // positive. The decrement comes after the 3 s wait, and once the count reaches 0 later
        // runs skip the intro.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(3.0f);
            annen.tutinki[cl]--;
        }

        yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));


        // pozisyon keeps z 54; only x is fixed, at 3, for the pickup.
        pozisyon.x = 3;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        // With a pickup the gap before the next wave is 0.6 + 0.6 = 1.2 s; without one it is 0.6
        // s.
        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));


        // The second pickup goes at x -2 and, unlike the first, adds no extra wait.
        pozisyon.x = -2;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
        }

        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));


        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));


        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));


        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

        yield return new WaitForSeconds(0.6f);

        // winzone is skipped if oyunbitti is set by the time the last wave ends, and nothing here
        // tries again.
        if (!(annen.oyunbitti))
        {
            Instantiate(winzone);
        }
    }

    /// <summary>
    /// Plays all ten spawn patterns in random order. a1 holds 1..10 and is shuffled in place, then
    /// the do-while walks it once, so each case runs exactly once per call. Every pause inside a
    /// case lasts 3 - zorluk seconds, which is 0.3 s for 2.7. The cases contain 29 such pauses in
    /// total, so one call lasts about 29 × 0.3 + 10 × 0.3 + 2 = 13.7 s.
    /// </summary>
    public IEnumerator D4_KE7X(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F, GameObject G, GameObject H, GameObject I, GameObject J, GameObject K)
    {
        int i = 0;
        int x = 0;
        // agac draws randomly from E or F, and engel from G through K; cases 2, 5 and 6 also use E
        // and F directly.
        GameObject[] agac = { E, F };
        GameObject[] engel = { G, H, I, J, K };
        int[] a1 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        int[] temp = new int[10];
        // Each position swaps with a random index 0..9 through temp, so a1 stays a permutation of
        // 1..10 with no duplicates or gaps. The switch relies on this to reach every case.
        for (int a = 0; a < 10; a++)
        {
            temp[a] = a1[a];
            int y = Random.Range(0, 10);
            a1[a] = a1[y];
            a1[y] = temp[a];
        }
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        // A zorluk of exactly 2 becomes 1.5, which makes the pauses 3 - 1.5 = 1.5 s instead of 1
        // s; other values are used as given.
        if (zorluk == 2)
        {
            zorluk = 1.5f;
        }
        do
        {
            x = a1[i];
            switch (x)
            {
                // Left-lane spawns draw x from [-4, -2.4] and right-lane ones from [2.4, 4]; z
                // stays 54 throughout.
                case 1:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 2:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 3:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 4:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 5:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 6:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(F, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(F, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 7:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 8:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 9:
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = Random.Range(-4.0f, -2.4f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.4f, 4.0f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
                case 10:
                    // Case 10 uses the fixed x values -3, -2.4 and 2.4 instead of random draws.
                    pozisyon.x = -3;
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = -2.4f;
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = 2.4f;
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    // pozisyon.x is still 2.4 from above, so this obstacle lands at the edge of
                    // the right lane.
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    pozisyon.x = -3;
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = -2.4f;
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = 2.4f;
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3 - zorluk);
                    break;
            }
            // An extra 0.3 s between patterns that does not depend on zorluk.
            yield return new WaitForSeconds(0.3f);
            i++;
        } while (i < 10);//10
        // A trailing 2 s pause before control returns to the caller's next step.
        yield return new WaitForSeconds(2);
    }
}
