/*
 * Runs a scripted level: Start records a score value on the game controller, picks the ground
 * material and light setting from the enum choices on the attached sancak component, and launches
 * two coroutines that run side by side. dalgalar walks through three fixed rounds of spawn groups,
 * waiting either the seconds a sancak call returns or until a nested sancak coroutine finishes.
 * terra loops forever, placing side objects every 0.2 seconds, and changes its pattern by reading
 * the winzonegel and nehirgel fields that dalgalar sets. After the last round dalgalar spawns the
 * win zone unless the game has ended.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level38 : MonoBehaviour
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

    public GameObject ganimet;

    public GameObject[] buyukler;

    public GameObject[] yanlar;

    public GameObject Baslangic_terra;

    public GameObject winzone;

    public int cl;


    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);

    bool winzonegel;

    /// <summary>
    /// Raised by dalgalar before each large object; terra lowers it again after placing one
    /// mirrored pair.
    /// </summary>
    bool nehirgel; 

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the key is missing, so cl then selects the first slot of the
        // controller's ananinki array.
        cl = PlayerPrefs.GetInt("cl");

        GameObject oyunkontrolgo = GameObject.FindWithTag("GameController");
        annen = oyunkontrolgo.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2870;

        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);

        }

        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground enum to an index into scrollBG.materyal; an unlisted value leaves zkod
        // at its default 0, so the first material is used.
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

        }// zeminkodsecim

        GameObject scrollkontrolgo = GameObject.FindWithTag("zemin");
        scrollBGtut = scrollkontrolgo.GetComponent<scrollBG>();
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

        GameObject gunesgo = GameObject.FindWithTag("isik");
        gunestut = gunesgo.GetComponent<gunes>();


        gunestut.rendupdate(rkod);

        // buyukler needs two entries: index 1 appears once here and index 0 after every river
        // signal in dalgalar.
        Instantiate(buyukler[1]);

        Instantiate(Baslangic_terra);
      
        // dalgalar runs up to its first yield before terra starts, so terra's reset of both flags
        // cannot wipe a signal; dalgalar sets them only later.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());

        gunestut.geceisik();


    }

    IEnumerator terra()
    {
        var eelac = new WaitForSeconds(0.2f);


        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;

        while (true)
        {
            GameObject yanal;

            
            // End pattern: one prefab from yanlar indices 0 to 3 is placed at both sides, so
            // yanlar needs at least four entries; clearing normalgel stops the three-object
            // pattern on later passes.
            if (winzonegel)
            {
                normalgel = false;

                yanal = yanlar[Random.Range(0, 4)];

                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);

               yield return eelac;

            }
            
            // River pattern: after 0.2 seconds a prefab from indices 0 to 2 is mirrored left and
            // right; the 0.9-second wait that follows keeps the regular pattern off for about 1.1
            // seconds before normalgel is restored.
            if (nehirgel)
            {
                yield return eelac;

                yanal = yanlar[Random.Range(0, 3)];

                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.9f);

                nehirgel = false;
                normalgel = true;
            

            }


            if (normalgel)
            {
                // Regular pass: one random object at x -10 to -6, then a second pick placed both
                // at x -13 to -11 and at x 6 to 12; the int Random.Range excludes its maximum, so
                // any index of yanlar can come up.
                pok.x = Random.Range(-10f, -6f); 

                yanal = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(-13f, -11f); 

                yanal = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);

                yield return eelac;
            }


        }//while true



    }



    IEnumerator dalgalar()
    {
        var wait0i5 = new WaitForSeconds(0.5f);

        var wait0i6 = new WaitForSeconds(0.6f);

        var wait2 = new WaitForSeconds(2f);
       

        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;


        for (int i = 0; i < 3; i++)
        {
            // SB_D1 returns a float used as the wait in seconds; the D2_KE4 and D4_KE7 calls are
            // coroutines that this one waits on until they end.
            yield return new WaitForSeconds(sancaktut.SB_D1(2,dusmanlar[1],dusmanlar[2],engeller[Random.Range(0,engeller.Length)])); ;

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3])); 


            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1],engeller[4], engeller[5]));

            // Signals terra for a mirrored side pair; after 0.6 seconds the large object
            // buyukler[0] appears and two seconds pass before the next group.
            nehirgel = true;

            yield return wait0i6;


            Instantiate(buyukler[0]);

            yield return wait2;
                       
            pozisyon.x = -1f;

            // Loot appears only in the first round and only while the controller's kalanganimet is
            // above 0, at x -1 here and x -2 below.
            if(annen.kalanganimet > 0 && i == 0)
            {

                Instantiate(ganimet, pozisyon, rotasyon);

                yield return wait0i6;
            }


            yield return StartCoroutine(sancaktut.D4_KE7(2f,dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[4]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            pozisyon.x = -2f;

            if (annen.kalanganimet > 0 && i == 0)
            {

                Instantiate(ganimet, pozisyon, rotasyon);

            }

            yield return wait0i5;
                       

            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0],dusmanlar[2],  engeller[0], engeller[1], engeller[2], engeller[3]));


            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[4], engeller[5]));



        }

        // Raised before the 1.5-second delay so terra's end pattern is already running when the
        // win zone appears; if oyunbitti turns true during the delay the win zone is skipped.
        winzonegel = true;

        yield return new WaitForSeconds(1.5f);

        if (!annen.oyunbitti)
        {
            Instantiate(winzone);

        }


    }


}
