/*
 * Runs one level with the same setup and the same two cooperating coroutines as Level05, but with
 * denser timing. In Start, every step except the fade-in is the same as in Level05. Here the black
 * fade-in and haberci live at the top of dalgalar and are limited by a per-slot counter on the
 * controller. terra adds a random lottery to its endless loop. Each pass may start a one-off burst
 * on the positive-x or the negative-x edge, which also places yanlar[5] or yanlar[4] in the middle
 * of the row. dalgalar still signals the end to terra through winzonegel. nehirgel is only ever
 * cleared here, so the river branch of Level05 has no counterpart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level06 : MonoBehaviour {
    // Level06 = Violet/Caki/Violet (NORMAL)
    // 6 nolu seviyem icin belirlenmis degiskenler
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

    public int cl;

    /// <summary>
    /// Raised by dalgalar just before the win zone. terra resets it when it starts and switches to
    /// its closing pattern once it sees the flag set.
    /// </summary>
    private bool winzonegel;
    private bool nehirgel;

    void Start()
    {
        // Slot index for the controller's ananinki and tutinki arrays; it is 0 when the key was
        // never saved.
        cl = PlayerPrefs.GetInt("cl");
        //Scrip bulma - Level06
        GameObject oyunkontrolcu = GameObject.FindWithTag("GameController");
        annen = oyunkontrolcu.GetComponent<oyunkontrol>();
        // level06 - score initial
        annen.skorkiyas = 590;


        // Scriptleri çekiyorum
        sancaktut = GetComponent<sancak>();

        //Zemin ve renk render düzenlemesi
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground enum to a materyal index from 0 to 7; a value not listed leaves zkod at
        // 0.
        switch (zeminkod)
        {
            case (zemininit.cimen):
                zkod = 0;
                break;
            case (zemininit.cimenaydin):
                zkod = 1;
                break;
            case (zemininit.cimensari):
                zkod = 2;
                break;
            case (zemininit.corak):
                zkod = 3;
                break;
            case (zemininit.kayalik):
                zkod = 4;
                break;
            case (zemininit.kum):
                zkod = 5;
                break;
            case (zemininit.camur):
                zkod = 6;
                break;
            case (zemininit.kar):
                zkod = 7;
                break;
        }
        GameObject scrollunkontrolcu = GameObject.FindWithTag("zemin");
        scrollBGtut = scrollunkontrolcu.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        //Zemin ve renk render düzenlemesi BITIS

        renkkod = sancaktut.renkinitsecimi;
        // The colour enum becomes 0 to 4 for gunes.rendupdate; a value not listed leaves rkod at
        // 0.
        switch (renkkod)
        {
            case (renkinit.kirmizi):
                rkod = 0;
                break;
            case (renkinit.mavi):
                rkod = 1;
                break;
            case (renkinit.yesil):
                rkod = 2;
                break;
            case (renkinit.beyaz):
                rkod = 3;
                break;
            case (renkinit.kahve):
                rkod = 4;
                break;
        }
        GameObject isikunkontrol = GameObject.FindWithTag("isik");
        gunestut = isikunkontrol.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // Intro alaninda ilk gelen nesne calismasi
        Instantiate(Baslangic_terra);

        // Once dalgalar'i sonra terra'i calistiriyoruz
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    /// <summary>
    /// Endless spawn loop. Each pass may draw a lottery burst, then runs whichever branch the flags
    /// allow; every reachable combination yields at least once. yanlar needs six entries because of
    /// the fixed indices 4 and 5.
    /// </summary>
    IEnumerator terra()
    {
        //Spawn Details
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), 0f, 54f);
        Quaternion rok = Quaternion.identity;
        // Pending one-off bursts chosen by the lottery. Each is cleared at the end of its own
        // block, so at most one runs per pass.
        bool soliri = false;
        bool sagiri = false;
        bool normalgel = true;
        // Safe to reset here: Start launches dalgalar first, but dalgalar yields at its first wait
        // long before it sets winzonegel.
        winzonegel = false;
        nehirgel = false;

        while (true)
        {
            // A value from 0 to 99 below 5 happens with a 5 in 100 chance per pass. A hit stops
            // the regular wave and flips a coin (0 or 1) to pick the burst side.
            int loto = Random.Range(0,100);
            if (loto < 5){
                Debug.Log("loto tuttu");
                normalgel = false;
                loto = Random.Range(0,2);
                if(loto == 0){soliri = true;}
                if(loto == 1){sagiri = true;}
            }

            // Closing pattern: a mirrored pair every 0.2 s. Once normalgel is cleared, the regular
            // block is skipped.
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

            // Burst on the positive-x edge. One pick from the first three entries is reused for
            // five objects at x 6..13.5, plus yanlar[5] at x = 0. It lasts 1.1 s: three 0.2 s
            // waits and one 0.5 s wait. Restoring normalgel lets the regular wave run in the same
            // pass.
            if (soliri&&!nehirgel&&!winzonegel){
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = 0f;
                if (!nehirgel && !winzonegel){Instantiate(yanlar[5], pok, rok);}
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.5f);
                soliri = false;
                normalgel = true;
            }

            // Burst on the negative-x edge, lasting 1.6 s over eight rounds of 0.2 s, with
            // yanlar[4] at x = 0 placed once. Each round re-picks only the outer object (x
            // -13..-11). The inner one (x -10..-6) reuses the previous round's outer pick.
            if (sagiri&&!nehirgel&&!winzonegel){
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 0f;
                if (!nehirgel && !winzonegel){Instantiate(yanlar[4], pok, rok);}
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                sagiri = false;
                normalgel = true;
            }


            // Regular wave every 0.2 s, the same layout as in Level05: two objects on the left and
            // two on the right.
            if (normalgel&&!winzonegel)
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

    IEnumerator dalgalar() {
        // The black fade and haberci run only while this slot's tutinki count is above zero. Each
        // run uses up one, so they appear at most that many times. The 1.2 s wait holds the waves
        // back until after the fade.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
            {
                annen.gamefromblack(); Instantiate(annen.haberci);
                yield return new WaitForSeconds(1.2f);
                annen.tutinki[cl]--;
            }
        
        //Spawn Details
        Vector3 pozisyon = new Vector3(Random.Range(-4, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;

        // DALGA --- DUSMAN KILLCOUNT 6 olmali level06 icin
        yield return new WaitForSeconds(1f);
        // Each D2_KE4 call here is awaited to completion. The calls differ only in the first
        // argument and in which engeller entries fill the last four slots; engeller[4] means the
        // array needs at least five entries.
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0],engeller[1],engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.4f);
        pozisyon.x = -1f;
        Instantiate(ganimet[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.4f);
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1],engeller[0], engeller[1],engeller[4],engeller[3]));
        yield return new WaitForSeconds(0.4f);
        pozisyon.x = -2f;
        // The pickup and its pause are skipped when kalanganimet is 0 or less.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.4f);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[4]));
        yield return new WaitForSeconds(0.4f);
        // The value returned by SB_A is the length of the pause. The obstacle is picked at random
        // from the whole engeller array.
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        // A fresh random x in -3.5..3.5 is chosen only for the buyukler spawn that follows.
        pozisyon = new Vector3(Random.Range(-3.5f, 3.5f), 0, 54);
        yield return new WaitForSeconds(0.5f);
        Instantiate(buyukler[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        // An extra ganimet[1] appears only when anlikzirh equals the string "yok"; otherwise its
        // 0.5 s pause is skipped as well.
        if (annen.anlikzirh == "yok")
        {    
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(ganimet[1], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.5f);
        }
        
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0],engeller[1],engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.2f);
        pozisyon = new Vector3(Random.Range(-3.5f, 3.5f), 0, 54);
        yield return new WaitForSeconds(0.5f);
        Instantiate(buyukler[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);
        // No pause comes between this pattern finishing and the SB_B_L step, so the two follow
        // each other at once.
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0],engeller[1],engeller[2], engeller[3]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        pozisyon.x = -2f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(sancaktut.D2_KE4(5, 1, dusmanlar[0], dusmanlar[1], engeller[0],engeller[1],engeller[2], engeller[3]));
        // Unlike Level05, the win zone follows only 0.2 s after terra switches to its closing
        // pattern.
        winzonegel = true;
        yield return new WaitForSeconds(0.2f);
        // The win zone is skipped if the controller has already flagged the game as over.
        if (!annen.oyunbitti) { Instantiate(winzone); }
    }
}
