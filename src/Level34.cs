/*
 * Drives one level from its own GameObject. Start reads the saved index cl, sets the score target
 * on the oyunkontrol found by the GameController tag, picks the ground material and light setting
 * from the sancak component's two enum choices, spawns the opening terrain and launches two
 * coroutines. dalgalar runs a fixed script of spawn calls twice and then places the win zone,
 * while terra loops forever placing side scenery. The two coroutines share only the nehirgel and
 * winzonegel flags: dalgalar raises nehirgel around each burst of buyukler and sets winzonegel at
 * the end, and terra changes what it spawns according to them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level34 : MonoBehaviour
{
    public oyunkontrol annen;
    public sancak sancaktut;
    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Index into scrollBG.materyal, set from the ground enum in Start; values 0 to 7.
    /// </summary>
    private int zkod;
    /// <summary>
    /// Value 0 to 4 passed to gunes.rendupdate.
    /// </summary>
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;

    /// <summary>
    /// Indices 0 to 2 of dusmanlar and 0 to 3 of engeller are used directly, so these Inspector
    /// arrays need at least three and four entries; the random obstacle picks span the whole of
    /// engeller.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject[] ganimet;
    /// <summary>
    /// Elements 0 to 4 are spawned together at their prefab transforms, so at least five entries
    /// are needed.
    /// </summary>
    public GameObject[] buyukler;
    /// <summary>
    /// terra picks from integer ranges whose upper bound is exclusive, reaching index 9 at most, so
    /// at least ten entries are needed.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    /// <summary>
    /// Read from the PlayerPrefs key cl in Start and used as the index into annen.ananinki and
    /// annen.tutinki.
    /// </summary>
    public int cl;

    /// <summary>
    /// Only its y and z (0 and 54) feed terra's spawn position; x is re-rolled before every spawn.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);

    /// <summary>
    /// Set by dalgalar after both passes; while true, terra adds a pair of side objects on every
    /// iteration.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// Raised by dalgalar for the 0.4 s before each buyukler burst and lowered right after, so only
    /// a terra iteration that begins inside that window sees it.
    /// </summary>
    private bool nehirgel;

    void Start()
    {

        // PlayerPrefs.GetInt returns 0 when the key is absent, so a first run uses index 0.
        cl = PlayerPrefs.GetInt("cl");

        // FindWithTag returns null when no active object carries the tag, and the GetComponent
        // call would then throw; the scene needs objects tagged GameController, zemin and isik.
        GameObject temp = GameObject.FindWithTag("GameController");
        annen = temp.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2000;

        // sancak must sit on this same GameObject; its enum choices and spawn helpers are used
        // throughout.
        sancaktut = gameObject.GetComponent<sancak>();

        //ZEMİN KODLARI
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground enum to its material index; a value not listed leaves zkod as it was, 0
        // on first run.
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
        // The material array needs an entry for every index up to 7.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];


        //RENK KODLARI
        renkkod = sancaktut.renkinitsecimi;
        // Maps the colour enum to 0 to 4 for rendupdate; an unlisted value leaves rkod unchanged.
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


        Instantiate(Baslangic_terra);
        // Both coroutines run side by side on this MonoBehaviour and stop when its GameObject is
        // deactivated or destroyed.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());


    }//start

    /// <summary>
    /// Never ends on its own. With neither flag set, each iteration places four side objects, two
    /// left (x from -13 to -6) and two right (x from 5.5 to 12), then waits 0.3 s. Random.Range(5,
    /// 10) yields 5 to 9, because the integer overload excludes its upper bound.
    /// </summary>
    IEnumerator terra()//arka yan dokular
    {


        // z stays at 54 for every spawn; only x changes.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        // normalgel is never changed, so the normal branch depends only on nehirgel.
        var normalgel = true;
        winzonegel = false;
        nehirgel = false;




        while (true)
        {
            GameObject yanal; //geçici

            // Once the flag is set, each iteration places one of yanlar 0 to 3 on both sides and
            // waits 0.2 s. It then still falls through to the normal branch unless nehirgel is up.
            if (winzonegel == true)//winzonedan öncesinde hafif yanlar gelmeli güzel geçişe hazırlar
            {
                yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                
            } // bu winzone ifi


            // During the river stretch nothing is spawned; the iteration only waits 0.9 s.
            if (nehirgel == true)//köprü yolu boyunca gösterilecek yolculuk
            {
               
                yield return new WaitForSeconds(0.9f);
            } //nehirgel ifi
            if (normalgel == true && nehirgel == false)//köprü yolundan sonrası normal
            {

                pok.x = Random.Range(-10f, -6f);
                yanal = yanlar[Random.Range(5, 10)];
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(5, 10)];
                Instantiate(yanal, pok, rok);

                yanal = yanlar[Random.Range(0, 6)];
                pok.x = Random.Range(5.5f, 7f);
                Instantiate(yanal, pok, rok);

                yanal = yanlar[Random.Range(5, 9)];
                pok.x = Random.Range(8f, 12f);
                Instantiate(yanal, pok, rok);



                // Every branch yields, so the infinite loop never spins inside one frame; with no
                // flags set this 0.3 s wait is the only pause.
                yield return new WaitForSeconds(0.3f);//yeninden yan koyma hızı sanki ???


            }//normalgel ifi
           

        }//sonsuz while



    }//terra



    /// <summary>
    /// Scripted wave sequence. Calls awaited through StartCoroutine run a sancak coroutine to
    /// completion, and the other sancak calls return a float that becomes the wait before the next
    /// step. After two passes it sets winzonegel, waits 1.5 s and places winzone unless
    /// annen.oyunbitti is set.
    /// </summary>
    IEnumerator dalgalar() //dalgalar döngüsü
    {
       
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Runs only while ananinki[cl] is 0 and tutinki[cl] is still positive. The 2.5 s pause
        // delays the first wave, and the decrement after it uses up one count, so at 0 the block
        // is skipped.
        if (annen.ananinki[cl] == 0&&annen.tutinki[cl]>0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(2.5f);
            annen.tutinki[cl]--;
        }

        // The whole sequence runs twice; loot is spawned only on the first pass (i == 0).
        for (int i = 0; i < 2; i++)
        {

            yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
            // 1 yakın5arka2 dmanyak dmanarka engyak engarka


            pozisyon.x = Random.Range(-4f, 4f);
            // Needs loot left in annen.kalanganimet; the extra 0.4 s wait happens only when loot
            // is placed.
            if (annen.kalanganimet > 0 && i == 0)
            { Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.4f); }

            // Raises nehirgel for 0.4 s, so a terra iteration starting in this window skips side
            // scenery while the five buyukler pieces spawn at their prefab transforms.
            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);//xdeğerli merkez
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;
            yield return new WaitForSeconds(0.6f);

            // The returned float is the delay before the next step; the obstacle is drawn from the
            // whole engeller array.
            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));


            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;
            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], dusmanlar[0], dusmanlar[2]));

            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;
            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_D2(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            /////yarı1bitti

            yield return new WaitForSeconds(0.5f);
            // The second half repeats the pattern with different D2_KE4 arguments and dusmanlar[1]
            // in both enemy slots.
            yield return StartCoroutine(sancaktut.D2_KE4(6, 2, dusmanlar[1], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));


            pozisyon.x = Random.Range(-4f, 4f);
            if (annen.kalanganimet > 0 && i == 0)
            { Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.4f); }

            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;
            yield return new WaitForSeconds(0.6f);
            yield return StartCoroutine(sancaktut.D2_KE4(6, 2, dusmanlar[1], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;
            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[2], engeller[3]));
            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;
            yield return new WaitForSeconds(0.6f);
            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));


            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
            nehirgel = true;
            yield return new WaitForSeconds(0.4f);
            Instantiate(buyukler[0]);
            Instantiate(buyukler[1]);
            Instantiate(buyukler[2]);
            Instantiate(buyukler[3]);
            Instantiate(buyukler[4]);
            nehirgel = false;




            ////döngü bitti
        }//iki kere her şey oldu

        // Set before the 1.5 s wait, so terra's extra side pairs start before winzone appears.
        winzonegel = true;
        yield return new WaitForSeconds(1.5f);
        // No win zone is placed once annen.oyunbitti is true; terra keeps running either way.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }



    }//dalgalar




}//class
