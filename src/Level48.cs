/*
 * Drives one level. Start reads the saved "cl" index and sets annen.skorkiyas. It applies the
 * ground material and light index from the sancak component's selections, spawns Baslangic_terra,
 * and then starts two coroutines side by side. dalgalar plays a fixed, timed script of spawns,
 * much of it handed to sancak helper methods, while terra loops endlessly placing yanlar prefabs
 * on both sides. The two share only the winzonegel and nehirgel flags: dalgalar raises them, and
 * terra reads them and clears nehirgel itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level48 : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from the object tagged GameController, so any Inspector value is replaced.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;

    int zkod;
    int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// Prefab pools are indexed directly. dusmanlar and buyukler need at least three entries and
    /// ganimet one. yanlar needs four, because terra draws from it with Random.Range(0, 4), whose
    /// integer upper bound is exclusive.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject[] ganimet;
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    /// <summary>
    /// Read from the PlayerPrefs key "cl" in Start and used as the index into annen.ananinki and
    /// annen.tutinki; GetInt returns 0 when the key is absent.
    /// </summary>
    public int cl;
    /// <summary>
    /// Both flags are reset to false when terra begins. After that, nehirgel is a one-shot request
    /// that terra clears after handling, while winzonegel stays set once raised.
    /// </summary>
    bool winzonegel = false;
    bool nehirgel = false;
    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);
    // Start is called before the first frame update
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyunkontrolcisi = GameObject.FindWithTag("GameController");
        annen = oyunkontrolcisi.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1775;
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground selection to an index into scrollBGtut.materyal, cimen 0 through kar 7;
        // a value with no case leaves zkod at its default of 0.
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
        GameObject zemicik = GameObject.FindWithTag("zemin");
        scrollBGtut = zemicik.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
        // Same pattern for the light, kirmizi 0 through kahve 4, with unmatched values falling
        // back to 0; the result goes to gunestut.rendupdate.
        switch (renkkod)
        {
            case renkinit.kirmizi: rkod = 0; break;
            case renkinit.mavi: rkod = 1; break;
            case renkinit.yesil: rkod = 2; break;
            case renkinit.beyaz: rkod = 3; break;
            case renkinit.kahve: rkod = 4; break;
        }
        GameObject isiktut = GameObject.FindWithTag("isik");
        gunestut = isiktut.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        Instantiate(Baslangic_terra);
        // Both coroutines start in the same frame and run independently; terra has no exit, so it
        // runs as long as this component keeps running coroutines.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        // normalgel selects the default side pattern; only the winzone branch turns it off, and
        // each nehir branch turns it back on.
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        // Every pass reaches at least one WaitForSeconds, because normalgel is false only while
        // winzonegel is true; that keeps this endless loop from blocking the frame.
        while (true)
        {
            // Once dalgalar raises winzonegel, this branch repeats every 0.2 s for the rest of the
            // level. It places one randomly chosen prefab twice: on the left at x between -11 and
            // -9, and on the right at x between 9.5 and 13.5.
            if (winzonegel)
            {
                normalgel = false;
                GameObject yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            // Handles one nehirgel request. After 0.2 s it places a single mirrored pair from the
            // first three yanlar (left x -11 to -7, right x 7.5 to 13.5). It then pauses 0.9 s
            // before clearing the flag and restoring the normal pattern.
            if (nehirgel)
            {
                yield return new WaitForSeconds(0.2f);
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;
            }
            // Default pattern every 0.2 s: two left pieces, at x -10 to -6 and -13 to -11, each
            // drawn from yanlar 0-3. Two right pieces at x 11 to 13 and 6 to 12 share one prefab
            // drawn from yanlar 0-2.
            if (normalgel)
            {
                pok.x = Random.Range(-10f, -6f);
                GameObject yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }

    }
    IEnumerator dalgalar()
    {
        // Base point for the directly spawned buyukler[2] and ganimet pieces. Its x starts random
        // between -4 and 4 and is overwritten before most later spawns, while y 0 and z 54 stay
        // fixed.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;
        // Runs only when annen.ananinki[cl] is 0 and annen.tutinki[cl] is positive. In that case
        // the script waits 2.5 s before anything else spawns, then decrements tutinki[cl] once.
        if(annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(2.5f);
            annen.tutinki[cl] -= 1;
        }
        // Each SB_ helper returns a float that becomes the wait before the next step. D2_KE4 is
        // awaited with yield return StartCoroutine, so dalgalar resumes only after that nested
        // coroutine finishes.
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(1);
        Instantiate(buyukler[2], pozisyon, rotasyon);
        // Raising nehirgel here makes terra's nehir branch place its side pair around the time the
        // buyukler pieces below appear. The same flag-then-spawn pairing recurs through the
        // script.
        nehirgel = true;
        yield return new WaitForSeconds(1);
        Instantiate(buyukler[1]);
        yield return new WaitForSeconds(1);
        pozisyon.x = -3;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        pozisyon.x = 3;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        yield return new WaitForSeconds(1);
        yield return  StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2f);
        pozisyon.x = -3.5f;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        yield return new WaitForSeconds(1f);
        // The loot piece and its extra 0.6 s wait happen only while annen.kalanganimet is
        // positive, so the rest of the timeline runs 0.6 s earlier when it is zero.
        if (annen.kalanganimet > 0)
        {
            pozisyon.x = -1;
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

        nehirgel = true;
        yield return new WaitForSeconds(0.6f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(sancaktut.SB_B_R( dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        pozisyon.x = -3.5f;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        pozisyon.x = 3.5f;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        // Here the first obstacle argument is fixed to engeller[0] instead of a random pick.
        yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        nehirgel = true;
        yield return new WaitForSeconds(0.5f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2f);
        if (annen.kalanganimet > 0)
        {
            pozisyon.x = -1;
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[1]));
        yield return new WaitForSeconds(0.5f);
        pozisyon.x = 0;
        Instantiate(buyukler[2], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);
        Instantiate(buyukler[1]);
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)],
              engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

        // From here on, buyukler[2] is also passed into sancak helpers as one of their prefabs,
        // not only spawned directly.
        yield return new WaitForSeconds(sancaktut.SB_F_2(3, engeller[Random.Range(0, engeller.Length)], buyukler[2]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[2], dusmanlar[1], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], buyukler[2]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_F_1(3, engeller[Random.Range(0, engeller.Length)], buyukler[2]));
        yield return new WaitForSeconds(0.5f);
        nehirgel = true;
        yield return new WaitForSeconds(0.5f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[1], dusmanlar[1], buyukler[2]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[2], dusmanlar[1], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(buyukler[2], dusmanlar[1], dusmanlar[2]));
        yield return new WaitForSeconds(0.5f);
        nehirgel = true;
        yield return new WaitForSeconds(0.5f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_B_L(buyukler[2], dusmanlar[1], dusmanlar[2]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)],
                         engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_D2(2, buyukler[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)],
                        engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_D1(1, buyukler[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        nehirgel = true;
        yield return new WaitForSeconds(0.5f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)],
                        engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(sancaktut.SB_D1(2, buyukler[2], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)],
                       engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        // Switches terra to its closing side pattern one second before the winzone appears; the
        // flag is never cleared, so that pattern continues afterwards.
        winzonegel = true;
        yield return new WaitForSeconds(1f);
        // The winzone is skipped if annen.oyunbitti is already set when the script reaches this
        // point.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
