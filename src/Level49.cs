/*
 * Drives a level with a single fixed script and no side-spawning loop. Start reads the saved "cl"
 * index, sets annen.skorkiyas, and calls annen.gamefromblack and spawns annen.haberci when
 * annen.ananinki[cl] is 0. It then applies the ground material and light index from the sancak
 * selections, spawns yanlar and Baslangic_terra once, and starts dalgalar. dalgalar repeats one
 * block of sancak helper calls four times, then spawns winzone unless annen.oyunbitti is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level49 : MonoBehaviour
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
    public GameObject[] engeller;
    /// <summary>
    /// These are single prefabs, unlike the arrays in Level48. yanlar is instantiated once in Start
    /// at its prefab position rather than placed repeatedly by a loop.
    /// </summary>
    public GameObject ganimet;
    public GameObject yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    public int cl;
    // Start is called before the first frame update
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyunkontrolcisi = GameObject.FindWithTag("GameController");
        annen = oyunkontrolcisi.GetComponent<oyunkontrol>();
        annen.skorkiyas = 15000;
        // Unlike Level48, this check ignores tutinki, adds no wait and decrements nothing, so it
        // fires every time ananinki[cl] is 0 and the spawns below start at once.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Same mapping as Level48: the ground selection becomes materyal index 0-7 and the light
        // colour index 0-4, with unmatched values leaving the index at 0.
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
        Instantiate(yanlar);
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
    }

    IEnumerator dalgalar()
    {
        // Only x changes afterwards, and only for the two loot spawns at -2 and 2; y 0 and z 54
        // stay fixed.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;
        // Four identical passes. With obstacle indices up to 4 and enemy indices up to 2, engeller
        // needs five entries and dusmanlar three.
        for (int i = 0; i < 4; i++)
        {
            // D4_KE7 and D2_KE4 run as nested coroutines that must finish before the next step,
            // while each SB_ call's float return value is used as the following wait.
            yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2],
                                 engeller[3], engeller[4], engeller[0], engeller[1]));
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[2], engeller[1]));
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0],
                                 engeller[1], engeller[2], engeller[3]));
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[2], engeller[4]));
            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
            // Loot appears only in the first pass and only while annen.kalanganimet is positive;
            // each loot spawn adds 1 s to that pass.
            if (annen.kalanganimet > 0 && i == 0)
            {
                pozisyon.x = -2;
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(1f);
            }
            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[2], engeller[0],
                                     engeller[4], engeller[2], engeller[4]));
            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[2], engeller[1]));
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            if (annen.kalanganimet > 0 && i == 0)
            {
                pozisyon.x = 2;
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(1f);
            }
            yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2],
                  engeller[3], engeller[4], engeller[3], engeller[0]));
            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[2], engeller[0],
                                 engeller[4], engeller[2], engeller[4]));
            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[2], engeller[1]));
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2],
                                 engeller[3], engeller[4], engeller[0], engeller[1]));
        }
        // Checked once after all four passes; if annen.oyunbitti is set by then, no winzone is
        // spawned.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
