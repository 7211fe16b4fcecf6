/*
 * Drives a level whose scenery comes from three coroutines started in Start. terra lays three
 * fixed path pieces and then keeps spawning a random one of the first four yanlar at z 42. terra2
 * keeps spawning a random buyukler piece at z 54. dalgalar plays a scripted list of sancak spawn
 * calls twice before placing the win zone. Start first sets the score target, prepares the ground
 * material and lighting from the sancak enum choices, and spawns baster; the coroutines share no
 * flags and run independently.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level35 : MonoBehaviour
{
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
    /// <summary>
    /// A single prefab here, placed at most twice per run.
    /// </summary>
    public GameObject ganimet;
    /// <summary>
    /// terra2 picks across the whole array, so any non-empty length works.
    /// </summary>
    public GameObject[] buyukler;
    /// <summary>
    /// Only indices 0 to 3 are used, so at least four entries are needed.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject winzone;
    public GameObject baster;
    public int cl;

    Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);

    void Start()
    {

        cl = PlayerPrefs.GetInt("cl");

        GameObject temp = GameObject.FindWithTag("GameController");
        annen = temp.GetComponent<oyunkontrol>();
        // The intro runs on every start with ananinki[cl] at 0, with no counter and no wait before
        // the waves.
        annen.skorkiyas = 2780;
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }

        sancaktut = gameObject.GetComponent<sancak>();

        //ZEMİN KODLARI
        zeminkod = sancaktut.zemininitsecimi;
        // Same ground mapping as the material index; an unlisted value keeps zkod at 0 on first
        // run.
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
        } //switch zemin
        GameObject temp2 = GameObject.FindWithTag("zemin");
        scrollBGtut = temp2.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];


        //RENK KODLARI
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


        }//switch renk

        GameObject isikbul = GameObject.FindWithTag("isik");
        gunestut = isikbul.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        gunestut.guzelisik();


        Instantiate(baster);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
        StartCoroutine(terra2());


    }//start



    /// <summary>
    /// Lays pieces at z 0, 14 and 28 with x 0. Then, every 0.8 s, it places one of yanlar 0 to 3 at
    /// z 42, since the integer Random.Range excludes its upper bound.
    /// </summary>
    IEnumerator terra()//arka yan dokular
    {


        Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
        Quaternion rok = Quaternion.identity;

        ////////yol eğrileri
        Instantiate(yanlar[0], pok, rok);
        pok.z = 14f;
        Instantiate(yanlar[3], pok, rok);
        pok.z = 28f;
        Instantiate(yanlar[2], pok, rok);
        /////////bitti
        pok.z = 42f;


        while (true)
        {
            pok.z = 42f;
            GameObject yanal = yanlar[Random.Range(0, 4)]; //geçici

            Instantiate(yanal, pok, rok);
            yield return new WaitForSeconds(0.8f);



        }//sonsuz while



    }//terra
    /// <summary>
    /// Every 0.6 s places a random buyukler piece at x 0, z 54; the integer Random.Range covers
    /// indices 0 to Length - 1.
    /// </summary>
    IEnumerator terra2()//büyükler
    {


        Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
        Quaternion rok = Quaternion.identity;
        pok.z = 54f;

        while (true)
        {

            pok.x = 0;
            Instantiate(buyukler[Random.Range(0, buyukler.Length)], pok, rok);
            yield return new WaitForSeconds(0.6f);
        }//sonsuz while
    }//terra2


    IEnumerator dalgalar() //dalgalar döngüsü
    {
       
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Two passes of the same script; loot appears only in the first pass, up to twice.
        for (int i = 0; i < 2; i++)
        {
            //dalgalar sadece engel ve przler bu en sadesi
            ////////yukarı yarım
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            // 1 yakın5arka2 dmanyak dmanarka engyak engarka

            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[1]));

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            pozisyon.x = Random.Range(-4f, 4f);

            // Each loot spawn re-rolls x between -4 and 4 and adds a 0.6 s wait.
            if (annen.kalanganimet > 0 && i == 0)
            { Instantiate(ganimet, pozisyon, rotasyon); yield return new WaitForSeconds(0.6f); }

            // engeller index 4 is used here and below, so that array needs at least five entries.
            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[2], engeller[3], engeller[4]));

            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_F_2(2, engeller[0], engeller[4]));

            pozisyon.x = Random.Range(-4f, 4f);

            if (annen.kalanganimet > 0 && i == 0)
            { Instantiate(ganimet, pozisyon, rotasyon); yield return new WaitForSeconds(0.6f); }

            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], dusmanlar[0], dusmanlar[2]));

            ////////burada büyük genelde iyi ama geçilebilir yer yok
            yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));




        }//iki kere her şey oldu


        // winzone appears right after the second pass, with no extra wait, unless annen.oyunbitti
        // is set; terra and terra2 keep running.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }//dalgalar

}//classx
