/*
 * Runs a trial arena level with two concurrent coroutines: dalgalar spawns fixed sancak waves plus
 * bonus pickups, while terra places a random side prefab on each flank every 0.8 seconds. Start
 * first resets Time.timeScale to 1, sets annen.timedostu and fades in, then sets the ground
 * material and light colour from the sancak choices as Level50 does. The coroutines share
 * winzonegel: once dalgalar sets it just before the winzone, terra pushes its side spawns further
 * out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelArenaTrial : MonoBehaviour
{
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod;
    int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// terra takes its y and z from here, so side spawns share the z = 54 line used by dalgalar.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);
    public GameObject[] dusmanlar;     // 0 kirmizi, 1 frigate, 2 cruiser, 3 boat, 4 boss, 5 hayalet, 6 ani gelen 
    public GameObject[] engeller;      //  diğerleri engeller
    /// <summary>
    /// Index 1 is placed once, unconditionally; index 0 is placed twice, each time only while
    /// annen.kalanganimet is positive.
    /// </summary>
    public GameObject[] ganimet; // 0 olur 1 olmaz
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;     // 8
    public int cl;
    /// <summary>
    /// Written only by dalgalar and read by terra on every iteration, so the wider side range takes
    /// effect from the next 0.8 s tick after it turns true.
    /// </summary>
    bool winzonegel = false;

    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        GameObject gameController = GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1000;

        // WaitForSeconds in both coroutines uses scaled time and would never finish at a timeScale
        // of 0, so the scale is reset before they start.
        Time.timeScale = 1;
        annen.timedostu = true;
        annen.gamefromblack();

        // sancağı tutturma
        sancaktut = GetComponent<sancak>();

        // arkaplan zeminini ilgili arkaplana dokundurma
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
        GameObject zemingo = GameObject.FindWithTag("zemin");
        scrollBGtut = zemingo.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // aydınlığı ilgili renge renklendirme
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
        GameObject isikgo = GameObject.FindWithTag("isik");
        gunestut = isikgo.GetComponent<gunes>();
        gunestut.rendupdate(rkod);


        Instantiate(Baslangic_terra);


        StartCoroutine(dalgalar());
        // Started in the same frame as dalgalar. terra has no exit condition and stops only when
        // this component's object is destroyed or deactivated.
        StartCoroutine(terra());
    }
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(UnityEngine.Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        while (true)
        {
            // A fresh random prefab is drawn for each flank, so left and right can differ; yanlar
            // must not be empty.
            GameObject yanal = yanlar[UnityEngine.Random.Range(0, yanlar.Length)];
            // Float ranges include both ends. Before the winzone the left flank spans x -10 to -6
            // and the right 6 to 12. Afterwards they span -11 to -9 and 9.5 to 13.5, so the
            // innermost side spawn moves from 6 to at least 9 units from centre.
            if (!winzonegel)
            {
                pok.x = UnityEngine.Random.Range(-10f, -6f);
            }
            else
            {
                pok.x = UnityEngine.Random.Range(-11f, -9f);
            }
            Instantiate(yanal, pok, rok);
            yanal = yanlar[UnityEngine.Random.Range(0, yanlar.Length)];
            if (!winzonegel)
            {
                pok.x = UnityEngine.Random.Range(6f, 12f);
            }
            else
            {
                pok.x = UnityEngine.Random.Range(9.5f, 13.5f);
            }


            Instantiate(yanal, pok, rok);
            yield return new WaitForSeconds(0.8f);
        }


    }
    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(UnityEngine.Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;

        yield return new WaitForSeconds(0.2f);
        // Each wave passes fixed prefabs, enemies 0 and 1 and obstacles 0 to 3, so dusmanlar needs
        // two entries and engeller four; the yield waits for the wave to finish.
        yield return StartCoroutine(sancaktut.D2_KE4(14, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        // 64 
        yield return new WaitForSeconds(.2f);

        pozisyon.x = -2;
        Instantiate(ganimet[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1.5f);


        yield return StartCoroutine(sancaktut.D2_KE4(14, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        // 64 
        yield return new WaitForSeconds(1f);


        pozisyon.x = 1;
        Instantiate(engeller[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);
        // Checked 2 s after the obstacle is placed at the same x = 1, so the pickup appears at
        // that spot only if annen.kalanganimet is still positive then.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
        }

        yield return new WaitForSeconds(1f);

        yield return StartCoroutine(sancaktut.D2_KE4(14, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        // 64 
        yield return new WaitForSeconds(2f);

        pozisyon.x = -1;
        Instantiate(engeller[0], pozisyon, rotasyon);
        yield return new WaitForSeconds(1.5f);
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(114, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        // 114 



        winzonegel = true;
        // After winzonegel turns true, terra has 3 s to widen its spawns before the winzone is
        // placed, and the winzone is placed only if annen.oyunbitti is still false.
        yield return new WaitForSeconds(3f);
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
