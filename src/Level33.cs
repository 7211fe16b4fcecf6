/*
 * Start maps the ground and colour enums to a material index and a light index, sets skorkiyas to
 * 915, spawns Baslangic_terra, and runs two coroutines together. dalgalar builds its waves from
 * methods on the sancak component and sets two flags that terra reads. nehirgel is set around each
 * buyukler[0] spawn, and winzonegel is set near the end. terra keeps placing side scenery at z 54
 * and changes what it spawns based on those flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level33 : MonoBehaviour
{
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
    public GameObject[] ganimet;
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);
    public int cl;

    /// <summary>
    /// Only dalgalar sets this and only terra reads it. Both run on the main thread, so terra sees
    /// a change at its next check after its current wait.
    /// </summary>
    bool winzonegel;
    /// <summary>
    /// True for 0.4 s around each buyukler[0] spawn in dalgalar; terra holds back its normal side
    /// spawns while it is set.
    /// </summary>
    bool nehirgel;
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");

        GameObject anne = GameObject.FindWithTag("GameController");
        annen = anne.GetComponent<oyunkontrol>();
        annen.skorkiyas = 915;
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;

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
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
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
        gunestut.rendupdate(rkod);
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    /// <summary>
    /// Each pass can run up to three branches in order. normalgel never changes, so when nehirgel
    /// is clear the normal branch yields 0.3 s, and when it is set the 0.9 s wait yields. Every
    /// pass therefore suspends at least once.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        while (true)
        {
            if (winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 4)];
                // Once winzonegel is set, one random yanlar[0..3] prefab is placed on both sides,
                // at x -11..-9 and 9.5..13.5, in addition to the normal branch.
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            if (nehirgel)
            {
                // After this pause the normal branch checks the flag again. dalgalar clears it
                // after 0.4 s, so normal spawns resume in the same pass.
                yield return new WaitForSeconds(0.9f);
            }
            if (normalgel && !nehirgel)
            {
                // ilk yamaç
                pok.x = Random.Range(-10f, -6f);
                // Int Random.Range excludes the upper bound, so this picks yanlar[5] to [9] and
                // yanlar needs at least ten entries.
                GameObject yanal = yanlar[Random.Range(5, 10)];
                Instantiate(yanal, pok, rok);

                // ikinci yamaç
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(5, 10)];
                Instantiate(yanal, pok, rok);

                // üçüncü yamaç
                yanal = yanlar[Random.Range(0, 6)];
                pok.x = Random.Range(5.5f, 7f);
                Instantiate(yanal, pok, rok);

                // Picks from yanlar[5] to [8], while the piece before it picks from yanlar[0] to
                // [5].
                yanal = yanlar[Random.Range(5, 9)];
                pok.x = Random.Range(8f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.3f);
            }


        }
    }

    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;
        // The float returned by SB_C is used as the wait length, so the next step starts after
        // that pattern's time.
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));
        yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        pozisyon.x = -3f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.4f);
        }
        // The flag is set 0.4 s before buyukler[0] appears at its prefab position and is cleared
        // right after. This holds back normal side scenery around that spawn.
        nehirgel = true;
        yield return new WaitForSeconds(0.4f);
        Instantiate(buyukler[0]);
        nehirgel = false;
        yield return new WaitForSeconds(0.4f);
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

        nehirgel = true;
        yield return new WaitForSeconds(0.4f);
        Instantiate(buyukler[0]);
        nehirgel = false;
        yield return StartCoroutine(sancaktut.D2_KE4(5, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));

        pozisyon.x = 3f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.4f);
        }

        nehirgel = true;
        yield return new WaitForSeconds(0.4f);
        Instantiate(buyukler[0]);
        nehirgel = false;

        // yanlar[5] is passed twice, in the two slots that Level32's D4_KE7X uses as its agac
        // pool.
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], yanlar[5], yanlar[5], engeller[2], engeller[0], engeller[1], engeller[2], engeller[3]));

        nehirgel = true;
        yield return new WaitForSeconds(0.4f);
        Instantiate(buyukler[0]);
        nehirgel = false;
        yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], yanlar[5], yanlar[5], engeller[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        // From here on, terra also mirrors side pieces on both edges. The win zone follows 2 s
        // later unless the game has ended.
        winzonegel = true;
        yield return new WaitForSeconds(2f);
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }


    }
}
