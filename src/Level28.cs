/*
 * Drives one stage. Start reads the saved "cl" index, finds the tagged game controller, ground
 * scroller and light, and applies the chosen ground material and light colour. It then starts two
 * coroutines and spawns the three jenerikler prefabs. dalgalar plays the enemy and obstacle waves,
 * mostly by waiting on durations returned, or coroutines run, by the sancak component on this
 * object. terra spawns side scenery every 0.2 seconds. The two share only winzonegel, which
 * dalgalar sets after the last wave to switch terra to its closing pattern.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level28 : MonoBehaviour
{
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod, rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    public GameObject[] jenerikler, dusmanlar, engeller;
    public GameObject ganimet;
    public GameObject[] buyukler, yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    /// <summary>
    /// Read from PlayerPrefs in Start and used to index annen.ananinki and annen.tutinki, so it
    /// must fall inside those arrays.
    /// </summary>
    public int cl;
    
    bool winzonegel, nehirgel;
    /// <summary>
    /// Only y and z are used, because terra overwrites x before every spawn, so all scenery appears
    /// on the z = 54 row.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);

    void Start()
    {
        cl =  PlayerPrefs.GetInt("cl");
        
        GameObject oyunkontrolod = GameObject.FindWithTag("GameController");
        annen = oyunkontrolod.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2200;
        
        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;
        // Maps the eight ground choices in order to 0..7 for scrollBGtut.materyal; a value
        // matching no case leaves zkod at 0.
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
        GameObject zeminOBJTAG = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminOBJTAG.GetComponent<scrollBG>();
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
        GameObject isikem = GameObject.FindWithTag("isik");
        gunestut = isikem.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        
        annen.dostvurmamali = true;
        gunestut.moradikisik();
        
        Instantiate(Baslangic_terra);
        
        // dalgalar starts first but yields before it touches winzonegel, so terra resetting that
        // flag to false cannot erase the end signal.
        StartCoroutine(dalgalar());

        StartCoroutine(terra());
        
        Instantiate(jenerikler[0]);
        Instantiate(jenerikler[1]);
        Instantiate(jenerikler[2]);
    }

    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        bool normalgel = true;
        winzonegel = false;
        
        // Each pass yields once. While winzonegel is false only the second branch runs; once it is
        // true the first branch clears normalgel, so the second never runs again.
        while (true)
        {
            if (winzonegel == true)
            {
                normalgel = false;
                
                GameObject yanal = yanlar[Random.Range(0, yanlar.Length)];
                
                // Closing pattern: one prefab mirrored on both sides, with x in -11..-9 and
                // 9.5..13.5.
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                
                yield return new WaitForSeconds(0.2f);
            }
            
            if (normalgel == true && winzonegel == false)
            {
                // Four spawns per tick: two separately chosen prefabs on the left (x -10..-6 and
                // -13..-11), and one shared prefab twice on the right (x 11..13 and 6..12), which
                // needs yanlar to hold at least three entries.
                pok.x = Random.Range(-10f, -6f);
                GameObject yanal = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)]; //ilk üc agac ayni olsun
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                
                yield return new WaitForSeconds(0.2f);
            }
        }
    }


    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // The intro runs only while ananinki[cl] is 0 and tutinki[cl] is positive. It delays the
        // first wave by 3 s and takes one from tutinki[cl], so it stops once that reaches 0.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(3f);
            
            annen.tutinki[cl]--;
        }
        
        for (int i = 0; i < 2; i++)
        {
            // Most sancak calls return a duration that is awaited here. D4_KE7 and D2_KE4 run as
            // nested coroutines, so the loop resumes only when they finish.
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(1f);
            
            yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1],
                                                                                engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));
            yield return new WaitForSeconds(1f);
            
            pozisyon.x = 0f;
            // Loot appears at x = 0, only on the first of the two passes and only while
            // annen.kalanganimet is positive.
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);
            }
            
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(1f);
            
            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(1f);
            
            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[1],
                                                                engeller[0], engeller[1], engeller[2], engeller[3]));
            yield return new WaitForSeconds(0.5f);
            
            pozisyon.x = 0f;
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);
            }
            
            yield return new WaitForSeconds(0.8f);
            
            yield return new WaitForSeconds(sancaktut.SB_F_1(1, dusmanlar[0], dusmanlar[0]));
        }
        
        yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        
        // Set before the 1 s wait so terra changes pattern ahead of the win zone, which is skipped
        // if annen.oyunbitti is already true.
        winzonegel = true;
        yield return new WaitForSeconds(1f);
        if (annen.oyunbitti == false)
        {
            Instantiate(winzone);
        }
    }
}
