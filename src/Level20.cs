/*
 * Runs another scripted stage with the same Start setup as Level19, except that its intro is
 * started in Start. terra here has no random special patterns: it spawns three edge pieces every
 * 0.2 s until winzonegel is raised, then only outer pairs. dalgalar places buyukler[0] and then
 * repeats one fixed sequence of sancak patterns three times, with ganimet only in the first round.
 * It ends by raising winzonegel and placing winzone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level20 : MonoBehaviour
{
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod;
    int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    public GameObject[] dusmanlar;
    /// <summary>
    /// dalgalar passes engeller[0] and engeller[4] directly, so at least five entries are needed.
    /// </summary>
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// terra picks entries 0 to 3, so at least four are needed.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    public int cl;
    /// <summary>
    /// Raised once by dalgalar after its three rounds. terra never clears it.
    /// </summary>
    bool winzonegel;
    Vector3 pozisyondeger = new Vector3(-4, 0, 54);

    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");

        GameObject oyunkontrolsc = GameObject.FindWithTag("GameController");
        annen = oyunkontrolsc.GetComponent<oyunkontrol>();
        annen.skorkiyas = 4400;
        // The intro runs on every start while ananinki[cl] is 0. There is no tutinki counter, and
        // dalgalar starts without waiting for it.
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
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool normalgel = true;
        winzonegel = false;
        while (true)
        {
            GameObject yanal;
            //çıkışzone
            if (winzonegel)
            {
                // Once this runs, normalgel stays false, so the loop never returns to three-piece
                // passes.
                normalgel = false;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
            }
            //normalgelmesi
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                // Random.Range(0, 4) picks yanlar 0 to 3. The right-side piece reuses the second
                // pick.
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(.2f);
            }
        }
    }

    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        // Placed with the prefab's own transform, 3 s before the first pattern.
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(3);
        // Three identical rounds. Each SB_ call returns the seconds to wait before the next step.
        for (int i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(.8f);
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[0], dusmanlar[0], dusmanlar[0]));
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[0], dusmanlar[0], dusmanlar[0]));
            yield return new WaitForSeconds(.8f);
            pozisyon.x = 2;
            // Only in round 0 and only while kalanganimet is positive. The 0.8 s wait comes before
            // the spawn here, and is skipped along with it.
            if (annen.kalanganimet > 0 && i == 0)
            {
                yield return new WaitForSeconds(.8f);
                Instantiate(ganimet, pozisyon, rotasyon);
            }
            yield return new WaitForSeconds(.8f);
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[1], dusmanlar[0], engeller[4]));
            yield return new WaitForSeconds(1);
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[2], dusmanlar[2], dusmanlar[2]));
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[0], dusmanlar[0], dusmanlar[0]));
            pozisyon.x = 2;
            if (annen.kalanganimet > 0 && i == 0)
            {
                yield return new WaitForSeconds(.8f);
                Instantiate(ganimet, pozisyon, rotasyon);
            }
            yield return new WaitForSeconds(.8f);
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], engeller[0]));
            yield return new WaitForSeconds(1);
            yield return new WaitForSeconds(sancaktut.SB_F_1(2, dusmanlar[2], dusmanlar[2]));
            yield return new WaitForSeconds(.8f);
            yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], dusmanlar[0]));
            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], dusmanlar[1], dusmanlar[2]));
            yield return new WaitForSeconds(sancaktut.SB_F_1(2, dusmanlar[0], dusmanlar[0]));
        }
        // winzone follows 2 s later unless annen.oyunbitti is set. terra keeps spawning pairs
        // after this coroutine ends.
        winzonegel = true;
        yield return new WaitForSeconds(2f);
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
