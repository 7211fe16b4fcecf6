/*
 * Builds and runs a level made of five randomized rounds. Start links to oyunkontrol and sancak,
 * and applies sancak's ground and color choices to the background material and the light. It then
 * moves the background, spawns buyukler[0] and starts two coroutines side by side. terra keeps
 * adding side scenery at z 54 every 1.5 s with no end. dalgalar awaits D4_KE7 five times, drops
 * loot after the first two rounds, and ends with the win zone unless annen.oyunbitti is set.
 * D4_KE7 shuffles ten spawn patterns and plays each once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level45 : MonoBehaviour
{
    // normal kütüphaneler
    public oyunkontrol annen;
    public sancak sancaktut;

    // yeni parametreler
    private zemininit zeminkod;
    private renkinit renkkod;
    private int zkod;
    private int rkod;
    public scrollBG scrollBGtut;

    public gunes gunestut;

    // görsel parametreler
    public GameObject[] dusmanlar; // 0 araba, 1 ucansaucer, 2 motor, 3 minitren
    public GameObject[] engeller; // 0 agac1, 1 agac2, 2 kaya, 3 camur, 4 kars1, 5 kars2

    // diğer parametreler
    public GameObject ganimet;

    public GameObject[] buyukler;
    public GameObject[] yanlar;

    public GameObject winzone;

    public int cl;

    // stat parametreleri
    private Vector3 pozisyondeger = new Vector3(-4f, 00f, 54f);

    void Start() // uygulama ilk çalıştığında çalışsın - baslangıç sayılır
    {
        // GetInt gives 0 for a missing key; cl indexes annen.ananinki and annen.tutinki in
        // dalgalar.
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyunKont = GameObject.FindWithTag("GameController");
        annen = oyunKont.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2440;

        // yeni componentler
        sancaktut = GetComponent<sancak>();

        // zemin settings
        zeminkod = sancaktut.zemininitsecimi;
        // Ground enum to materyal index in declaration order, so kar gives 7. An unmatched value
        // leaves zkod at 0.
        switch(zeminkod)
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

        GameObject zeninRD = GameObject.FindWithTag("zemin");
        scrollBGtut = zeninRD.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // renk settings
        renkkod = sancaktut.renkinitsecimi;
        // kirmizi through kahve map to 0 to 4 for gunes.rendupdate.
        switch(renkkod)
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

        GameObject isigRD = GameObject.FindWithTag("isik");
        gunestut = isigRD.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // extra görseller
        zeninRD.transform.position = new Vector3(-15.51f, 0f, 20f); // bgnin y si de 0 da
        Instantiate(buyukler[0]);

        // oyun akışı
        StartCoroutine(dalgalar());
        // Both coroutines run at once. terra does not end when dalgalar does, and keeps spawning
        // after the win zone appears. It stops only when this object is destroyed or deactivated.
        StartCoroutine(terra());

    }

    /// <summary>
    /// Fills the strip at once with yanlar[0], [1] and [2] at z 0, 27 and 54, then adds one piece
    /// at z 54 every 1.5 s. yanlar needs at least three entries.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(0f, pozisyondeger.y, 0f);
        Quaternion rok = Quaternion.identity;
        Instantiate(yanlar[0], pok, rok);
        pok.z = 27.0f;
        Instantiate(yanlar[1], pok, rok);
        pok.z = 54.0f;
        Instantiate(yanlar[2], pok, rok);
        yield return new WaitForSeconds(1.5f);
        while(true)
        {
            pok.z = 54.0f;
            // With int bounds, Random.Range(0, 3) yields 0, 1 or 2, so entries past index 2 are
            // never chosen.
            GameObject yanal = yanlar[Random.Range(0, 3)];
            Instantiate(yanal, pok, rok);
            yield return new WaitForSeconds(1.5f);
        }
    }

    // dalgalarMETOD
    IEnumerator dalgalar()
    {
        // seviyeye özel alan
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 00f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Plays the intro only while ananinki[cl] is 0 and tutinki[cl] is positive. Each play
        // lowers tutinki[cl] by one.
        if(annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(3.0f);
            annen.tutinki[cl]--;
        }
        yield return new WaitForSeconds(0.5f);


        // With zorluk 3, every in-pattern wait is 3.5 - 3 = 0.5 s. A round waits 29 × 0.5 + 10 ×
        // 0.5 + 2 = 21.5 s, so five rounds take about 107.5 s plus the pauses here.
        yield return StartCoroutine(D4_KE7(3f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));
        // Loot comes after round one and round two, both times at x = -2, and only while
        // annen.kalanganimet is positive.
        if (annen.kalanganimet > 0)
        {
            pozisyon.x = -2.0f;
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(1.0f);
        }
        yield return StartCoroutine(D4_KE7(3f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));
        if (annen.kalanganimet > 0)
        {
            pozisyon.x = -2.0f;
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(1.0f);
        }
        yield return StartCoroutine(D4_KE7(3f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));
        yield return new WaitForSeconds(1.0f);
        yield return StartCoroutine(D4_KE7(3f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));
        yield return new WaitForSeconds(1.0f);
        yield return StartCoroutine(D4_KE7(3f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));
        yield return new WaitForSeconds(1.0f);


        // The win zone appears only if annen.oyunbitti is still false after all five rounds.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }



    /// <summary>
    /// A to D, E and F are placed directly by some patterns. dusmanarr draws E or F, and enginarr
    /// draws one of G to K. Every in-pattern wait is 3.5 - zorluk seconds. The 0.5 s after each
    /// pattern and the closing 2 s do not depend on zorluk.
    /// </summary>
    public IEnumerator D4_KE7(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F, GameObject G, GameObject H, GameObject I, GameObject J, GameObject K)
    {
        // aca: araba 
        // kuscanaklar: ucansaucer
        // motor: motorKaya
        // minitren: minitrenKaya
        // agac1: agac1
        // agac2: agac2
        // kaya: kayamosegi
        // camur: camurdelikli
        // kars1: kars1
        // kars2: kars2

        // A-
        // B-
        // C-, D-
        // E-, F-

        // G-, H-
        // I-, J-
        // K-

        int mix = 0;
        int zaman = 0;

        // seviyeye özel alan
        GameObject[] dusmanarr = {E, F};
        // Repeated arguments weight the draw. In Level45's call engeller[2] is both G and I, so it
        // is picked 2 times in 5.
        GameObject[] enginarr = {G, H, I, J, K};


        // paralel int array
        int[] intarr = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10};
        int[] tempp = new int[10];
        // Swaps slot ii with a random slot from 0 to 9, keeping the old value in tempp[ii]. Swaps
        // only reorder, so intarr stays a permutation of 1 to 10 and each case runs exactly once
        // per call. Example: if ii = 0 draws 4, intarr begins 5, 2, 3, 4, 1.
        for(int ii = 0; ii < 10; ii++)
        {
            tempp[ii] = intarr[ii];
            int temprandom = Random.Range(0, 10);
            intarr[ii] = intarr[temprandom];
            intarr[temprandom] = tempp[ii];
        }
    

        // seviyeye özel alan
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 2f), 00f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        do
        {
            zaman = intarr[mix];
            switch(zaman)
            {
                
                case 1:
                    // Paired spawns use separate ranges, here [-4, -2] and [-2, 2], so the two sit
                    // on either side of x = -2.
                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 2:
                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 3:
                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    // dusmanarr holds E and F, so this spawn is one of them with equal chance.
                    Instantiate(dusmanarr[Random.Range(0, dusmanarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);

                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(enginarr[Random.Range(0, enginarr.Length)], pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 2f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);

                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 2f);
                    Instantiate(dusmanarr[Random.Range(0, dusmanarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 4:
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(dusmanarr[Random.Range(0, dusmanarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(dusmanarr[Random.Range(0, dusmanarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;
                
                case 5:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 2f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(enginarr[Random.Range(0, enginarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 6:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(F, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(F, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(enginarr[Random.Range(0, enginarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(dusmanarr[Random.Range(0, dusmanarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 7:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(dusmanarr[Random.Range(0, dusmanarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 8:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(enginarr[Random.Range(0, enginarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 9:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;

                case 10:
                    pozisyon.x = Random.Range(-4f, -2.2f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, -1f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = 2f;
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);

                    // x is still 2 from the step before, so this obstacle lands where the second B
                    // was placed.
                    Instantiate(enginarr[Random.Range(0, enginarr.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);

                    pozisyon.x = Random.Range(-4f, -2.2f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = -1f;
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(3.5f - zorluk);
                    break;
            }
            // After every pattern, one more random enginarr obstacle appears anywhere in [-4, 2],
            // followed by a fixed 0.5 s pause.
            pozisyon.x = Random.Range(-4f, 2f);
            Instantiate(enginarr[Random.Range(0, enginarr.Length)], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.5f);
            mix++;                 

        } while(mix < 10);

        // Closing 2 s gap before the awaiting dalgalar continues.
        yield return new WaitForSeconds(2.0f);
    }

}
