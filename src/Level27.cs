/*
 * Runs one level in which Start finds annen and shows annen.haberci at once when ananinki[cl] is
 * 0. Start then sets the ground material and light indices, calls gunestut.moradikisik, starts
 * dalgalar and terra, and spawns three jenerikler. dalgalar plays two rounds of sancak waves and
 * big centre pieces, then a closing SB_A wave, sets winzonegel, and places the winzone 0.6 s
 * later. terra has only a normal four-piece row and the two-edge row that winzonegel switches it
 * to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level27 : MonoBehaviour
{

    public oyunkontrol annen;
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    private int zkod;
    private int rkod;

    public scrollBG scrollBGtut;

    public gunes gunestut;

    /// <summary>
    /// Start instantiates indexes 0 to 2, so the array needs at least 3 entries.
    /// </summary>
    public GameObject[] jenerikler;

    /// <summary>
    /// The waves read dusmanlar[0..2] and engeller[0..3]. The opening SB_A wave can also pick any
    /// engeller index at random.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// terra draws most side pieces from the whole array, so any entry can appear. One piece per
    /// row comes only from indexes 0 to 2.
    /// </summary>
    public GameObject[] yanlar;

    public GameObject Baslangic_terra;

    public GameObject winzone;

    public int cl;
    private bool winzonegel;
    private bool nehirgel;

    private Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);


    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");

        //kontrolcuküt oluþtur
        GameObject nav = GameObject.FindWithTag("GameController");
        annen = nav.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1915;

        // Shown straight from Start whenever ananinki[cl] is 0. There is no tutinki check, no
        // counter change and no pause before the waves.
        if(annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }


        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Same mapping as the ground list: cimen is 0 through kar, which is 7. zkod stays 0 when
        // nothing matches.
        switch (zeminkod)
        {
            case zemininit.cimen:
                {
                    zkod = 0;
                    break;
                }
            case zemininit.cimenaydin:
                {
                    zkod = 1;
                    break;
                }
            case zemininit.cimensari:
                {
                    zkod = 2;
                    break;
                }
            case zemininit.corak:
                {
                    zkod = 3;
                    break;
                }
            case zemininit.kayalik:
                {
                    zkod = 4;
                    break;
                }
            case zemininit.kum:
                {
                    zkod = 5;
                    break;
                }
            case zemininit.camur:
                {
                    zkod = 6;
                    break;
                }
            case zemininit.kar:
                {
                    zkod = 7;
                    break;
                }
        }

        GameObject zela = GameObject.FindWithTag("zemin");
        scrollBGtut = zela.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
        switch (renkkod)
        {
            case renkinit.kirmizi:
                {
                    rkod = 0;
                    break;

                }
            case renkinit.mavi:
                {
                    rkod = 1;
                    break;

                }
            case renkinit.yesil:
                {
                    rkod = 2;
                    break;

                }
            case renkinit.beyaz:
                {
                    rkod = 3;
                    break;

                }
            case renkinit.kahve:
                {
                    rkod = 4;
                    break;

                }
        }
        GameObject luma = GameObject.FindWithTag("isik");
        gunestut = luma.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        annen.dostvurmamali = true;

        // Called after rendupdate has already been given rkod.
        gunestut.moradikisik();

        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());

        // All three are created in Start, on the same frame the coroutines begin.
        Instantiate(jenerikler[0]);
        Instantiate(jenerikler[1]);
        Instantiate(jenerikler[2]);

    }

    /// <summary>
    /// Each pass yields exactly once: the two-edge row when winzonegel is true, otherwise the
    /// normal row. This keeps the endless loop waiting 0.2 s per pass.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        //Aþaðýdaki tüm bool komutalrý generator boolü sayýlýr false ise terra komutuna dönemez demektir
        
        bool normalgel = true;

        winzonegel = false;
      

        while (true)
        {



            GameObject yanal;

            if (winzonegel)
            {

                normalgel = false;

                // Picks from the whole yanlar array, so any entry can line both edges.
                yanal = yanlar[Random.Range(0, yanlar.Length)];

                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.2f);

            }

            if (normalgel)
            {
                if (!winzonegel)
                {
                    pok.x = Random.Range(-10f, -6f);
                    yanal = yanlar[Random.Range(0, yanlar.Length)];
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(-13f, -11f);
                    yanal = yanlar[Random.Range(0, yanlar.Length)];
                    Instantiate(yanal, pok, rok);
                    
                    pok.x = Random.Range(11f, 13f);
                    // The int range 0 to 3 yields only 0, 1 or 2. This prefab is also reused for
                    // the piece at 6 to 12.
                    yanal = yanlar[Random.Range(0, 3)];
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(6f, 12f);
                    Instantiate(yanal, pok, rok);

                    yield return new WaitForSeconds(0.2f);
                }
            }

        }

    }

    /// <summary>
    /// All timings are fixed except the waits returned by the SB_* calls and the extra 0.6 s after
    /// loot in the first round.
    /// </summary>
    IEnumerator dalgalar()
    {
        {
            //sahne giriþi

            Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
            Quaternion rotasyon = Quaternion.identity;

            

            yield return new WaitForSeconds(1f);


            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(0.6f);
            // Two rounds of the same waves. Loot can only appear when i is 0, so the second round
            // has none.
            for(int i = 0; i < 2; i++)
            {
                pozisyon.x = 0;
                Instantiate(buyukler[0], pozisyon, rotasyon);

                yield return new WaitForSeconds(0.8f);

                yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], dusmanlar[2]));

                yield return new WaitForSeconds(0.6f);

                yield return StartCoroutine(sancaktut.D2_KE4(8, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

                yield return new WaitForSeconds(0.6f);

                pozisyon.x = 0f;
                Instantiate(buyukler[0], pozisyon, rotasyon);

                yield return new WaitForSeconds(0.6f);

                pozisyon.x = 3.5f;
                // Both loot spots, at x 3.5 and -3.5, need i == 0 and annen.kalanganimet above 0.
                if (annen.kalanganimet > 0 && i == 0)
                {
                    Instantiate(ganimet, pozisyon, rotasyon);
                }
                yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], dusmanlar[2]));

                yield return new WaitForSeconds(0.3f);

                pozisyon.x = 0f;
                Instantiate(buyukler[0], pozisyon, rotasyon);

                yield return new WaitForSeconds(0.4f);

                yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[0], engeller[3]));

                yield return new WaitForSeconds(0.6f);

                yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[3], engeller[2]));

                yield return new WaitForSeconds(0.6f);

                pozisyon.x = 0f;
                Instantiate(buyukler[0], pozisyon, rotasyon);

                yield return new WaitForSeconds(0.6f);

                yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], dusmanlar[1], dusmanlar[2]));

                yield return new WaitForSeconds(0.6f);

                yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], dusmanlar[2]));

                yield return new WaitForSeconds(0.6f);
                

                pozisyon.x = 0f;
                Instantiate(buyukler[0], pozisyon, rotasyon);

                yield return new WaitForSeconds(0.6f);


                pozisyon.x = -3.5f;
                if (annen.kalanganimet > 0 && i == 0)
                {
                    Instantiate(ganimet, pozisyon, rotasyon);
                    // This pause happens only when loot spawns, so the first round can run 0.6 s
                    // longer than the second.
                    yield return new WaitForSeconds(0.6f);
                }
                yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

                yield return new WaitForSeconds(0.3f);

                pozisyon.x = 0f;
                Instantiate(buyukler[0], pozisyon, rotasyon);

                yield return new WaitForSeconds(0.6f);

                yield return new WaitForSeconds(sancaktut.SB_F_2(1, dusmanlar[2], dusmanlar[2]));

                yield return new WaitForSeconds(0.6f);


            }
            


            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], dusmanlar[2]));

            //winzone çýkar

            winzonegel = true;

            // The two-edge row has only this 0.6 s before the winzone appears. It keeps going
            // afterwards, because terra is never stopped here.
            yield return new WaitForSeconds(0.6f);

        }




        // No winzone is placed if annen.oyunbitti became true at any time during the waves.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
