/*
 * Runs a scripted level without a side-object loop: Start stores a score value on the game
 * controller, sets the ground material and light setting from the sancak component's enum choices,
 * places one large object and one side prefab, and finds the nehirbagci component before starting
 * dalgalar. dalgalar may play the intro, then runs three rounds of sancak spawn groups, calling
 * nb.nehcek between groups and waiting the seconds each sancak call returns or for its nested
 * coroutine to finish. A short closing sequence follows, then the win zone unless the game is
 * over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level40 : MonoBehaviour
{

    /// <summary>
    /// Found by tag in Start and used for each nehcek call in dalgalar.
    /// </summary>
    nehirbagci nb;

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

    public GameObject yanlar;

    public GameObject buyuk;

    public GameObject Baslangic_terra;

    public GameObject winzone;

    public int cl;



    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so cl then selects the first slot of ananinki and
        // tutinki.
        cl = PlayerPrefs.GetInt("cl");

        GameObject oyunkontrolgo = GameObject.FindWithTag("GameController");
        annen = oyunkontrolgo.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2300;

        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;
        // An unlisted ground value leaves zkod at 0, so the first entry of materyal is used.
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

        Instantiate(buyuk);
        Instantiate(yanlar);


        // Looked up after buyuk and yanlar are instantiated, so an object tagged nehirci that
        // either prefab brings in is already in the scene.
        GameObject neh = GameObject.FindWithTag("nehirci");
        nb = neh.GetComponent<nehirbagci>();

        Instantiate(Baslangic_terra);

        StartCoroutine(dalgalar());


    }

    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // The intro plays only when this level's ananinki slot is 0 and its tutinki count is above
        // 0; the count drops by one after the 2.5-second wait, so a count of 2 allows it on two
        // plays while ananinki stays 0.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);

            yield return new WaitForSeconds(2.5f);

            annen.tutinki[cl] --;

        }

        // Three rounds; both loot spawns test i == 0, so loot can only come in the first round.
        for (int i = 0; i < 3; i++)
        {
            // D2_KE4 runs as a nested coroutine and this one resumes when it ends; each SB_ call
            // instead returns a float used as the wait in seconds.
            yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[1], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

            yield return new WaitForSeconds(0.5f);

            // nehcek is called between groups, each time followed by a fixed wait of 0.4 to 2.4
            // seconds.
            nb.nehcek();

            yield return new WaitForSeconds(2.4f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[1], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[4]));

            yield return new WaitForSeconds(0.5f);

            nb.nehcek();

            yield return new WaitForSeconds(2.4f);


            yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[1], dusmanlar[1],engeller[Random.Range(0, engeller.Length)]));

            // Loot at x 1 only while kalanganimet is above 0; the half-second wait runs only when
            // loot was placed.
            if (annen.kalanganimet > 0 && i == 0)
            {
                pozisyon.x = 1f;
                Instantiate(ganimet, pozisyon, rotasyon);

                yield return new WaitForSeconds(0.5f);
            }

            yield return new WaitForSeconds(sancaktut.SB_F_1(1,engeller[Random.Range(0,engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));

            nb.nehcek();

            yield return new WaitForSeconds(1.4f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

            nb.nehcek();

            yield return new WaitForSeconds(0.4f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

            yield return new WaitForSeconds(sancaktut.SB_E_L(2,dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            nb.nehcek();

            yield return new WaitForSeconds(0.4f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            nb.nehcek();

            yield return new WaitForSeconds(1.4f);

            yield return new WaitForSeconds(sancaktut.SB_A(2,dusmanlar[1],dusmanlar[1],engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            
            if (annen.kalanganimet > 0 && i == 0)
            {
                pozisyon.x = 1f;
                Instantiate(ganimet, pozisyon, rotasyon);

                yield return new WaitForSeconds(0.5f);
            }

            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            nb.nehcek();

            yield return new WaitForSeconds(0.4f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

        }

        // Closing sequence after the rounds: two more nehcek calls, each with an SB_C group, then
        // 1.4 seconds before the win zone check.
        yield return new WaitForSeconds(1f);

        nb.nehcek();

        yield return new WaitForSeconds(0.4f);

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

        yield return new WaitForSeconds(0.4f);

        nb.nehcek();

        yield return new WaitForSeconds(0.4f);

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

        yield return new WaitForSeconds(1.4f);

        // No win zone if oyunbitti is already true.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);

        }

    }



}
