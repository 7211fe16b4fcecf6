/*
 * Sets up one stage and plays its scripted waves. Start reads the saved "cl" index, finds the
 * tagged controller, ground scroller and light, and applies the selected ground material and light
 * colour. It then starts dalgalar and terra and spawns the three jenerikler prefabs. dalgalar is
 * one fixed timeline of numbered steps that places buyukler[1] at set x positions between enemy
 * patterns from the sancak component, with two optional loot drops. terra fills both sides with
 * scenery every 0.2 seconds. winzonegel, set at the end of dalgalar, is the only state the two
 * coroutines share, and it switches terra to its closing pattern.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level29 : MonoBehaviour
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
    public int cl;
    
    bool winzonegel, nehirgel;
    Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);

    void Start()
    {
        cl =  PlayerPrefs.GetInt("cl");
        
        GameObject oyunkontrolod = GameObject.FindWithTag("GameController");
        annen = oyunkontrolod.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2360;

        // The intro depends only on ananinki[cl] being 0. It adds no wait and changes no counter,
        // so the first wave still starts 0.6 s after dalgalar begins.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        
        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;
        // Maps the eight ground choices in order to 0..7 for scrollBGtut.materyal; an unmatched
        // value leaves zkod at 0.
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
        // Five colour choices map to 0..4 for gunes.rendupdate; an unmatched value leaves rkod at
        // 0.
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
        
        // dalgalar starts first but yields long before it sets winzonegel, so terra's reset of
        // that flag to false cannot undo the end signal.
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
        
        // Each pass yields exactly once. The second branch runs only while winzonegel is false,
        // and the first clears normalgel, so after the switch only the closing pattern runs.
        // Without a yield the loop would stall the frame.
        while (true)
        {
            if (winzonegel == true)
            {
                normalgel = false;
                
                GameObject yanal = yanlar[Random.Range(0, yanlar.Length)];
                
                // Closing pattern: one prefab mirrored left and right, at x in -11..-9 and
                // 9.5..13.5.
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                
                yield return new WaitForSeconds(0.2f);
            }
            
            if (normalgel == true && winzonegel == false)
            {
                // Four spawns per tick: two independently chosen prefabs on the left (x -10..-6
                // and -13..-11) and one shared prefab twice on the right (x 11..13 and 6..12). The
                // right choice needs yanlar to hold at least three entries.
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
        // Only y and z of this start value matter, since x is set before every spawn below. Later
        // indexes need dusmanlar to hold at least three entries, engeller at least four and
        // buyukler at least two.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;
        //1
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        //2
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));
        //3
        yield return new WaitForSeconds(0.8f);
        pozisyon.x = -3;
        // Each buyukler[1] drop sits at a fixed x just before the pattern that follows, leading
        // that wave by the 0.6 or 0.8 s wait after it.
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        // D2_KE4 runs as a nested coroutine and the timeline waits for it to finish. The other
        // sancak calls instead return a duration that is awaited.
        yield return StartCoroutine(sancaktut.D2_KE4(6, 1, dusmanlar[0], dusmanlar[1],
                                                            engeller[0], engeller[1], engeller[2], engeller[3]));
        pozisyon.x = 1.2f;
        // The extra 0.6 s wait happens only when loot spawns, so with annen.kalanganimet at 0
        // every later step comes 0.6 s sooner.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        //4
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = 2f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[1], dusmanlar[2],
                                                                        engeller[Random.Range(0, engeller.Length)]));
        //5
        yield return new WaitForSeconds(0.6f);
        // Two back-to-back waits give a 1.4 s gap before this step.
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));
        //6
        yield return new WaitForSeconds(0.8f);
        pozisyon.x = -2;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2],
                                                                        engeller[Random.Range(0, engeller.Length)]));
        
        pozisyon.x = 0f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[2],
                                                                        engeller[Random.Range(0, engeller.Length)]));
        //7
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));
        
        pozisyon.x = 0f;
        // This drop has no wait of its own; the 0.8 s below separates it from the next pattern.
        Instantiate(buyukler[1], pozisyon, rotasyon);
        //8
        yield return new WaitForSeconds(0.8f);
        yield return StartCoroutine(sancaktut.D2_KE4(8, 1, dusmanlar[1], dusmanlar[2],
                                                            engeller[0], engeller[1], engeller[2], engeller[3]));
        //9
        pozisyon.x = 3.5f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));
        
        pozisyon.x = -1.2f;
        // The second loot drop mirrors the first at x = -1.2 with the same conditional 0.6 s wait,
        // so the two drops together can shift the ending by 1.2 s.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }

        pozisyon.x = -3;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.8f);
        yield return StartCoroutine(sancaktut.D2_KE4(6, 2, dusmanlar[0], dusmanlar[2],
                                                            engeller[0], engeller[1], engeller[2], engeller[3]));
        pozisyon.x = -2f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.8f);
        // buyukler[1] is passed here in the slot that other calls fill with a random engeller
        // entry.
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[1], buyukler[1]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], buyukler[1]));
        
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));

        pozisyon.x = -3;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(sancaktut.D2_KE4(6, 2, dusmanlar[0], dusmanlar[2],
                                                            engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -2f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[1], buyukler[1]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], buyukler[1]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));

        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -3f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(sancaktut.D2_KE4(6, 1, dusmanlar[0], dusmanlar[1],
                                                                engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));

        yield return new WaitForSeconds(0.6f);
        
        // Raised before the final 1 s wait so the scenery switches before the win zone, which is
        // skipped when annen.oyunbitti is true.
        winzonegel = true;
        yield return new WaitForSeconds(1f);
        if (annen.oyunbitti == false)
        {
            Instantiate(winzone);
        }
    }
}
