/*
 * Runs a shorter level with a fixed track of large pieces instead of scattered side scenery.
 * Start, like Level14's, reads the saved "cl" index, finds the controller, sets skorkiyas and maps
 * sancak's ground and colour choices to the scrolling material and the light. It also plays the
 * intro when ananinki[cl] is 0, finds the sensor-tagged object and spawns helena. terra lays two
 * starting pieces, then adds a random track piece at z = 43 every 2.4 s until dalgalar sets
 * winzonegel. After that it places paired side pieces at z = 54. dalgalar plays a fixed wave
 * sequence and ends by spawning the winzone unless the game is over.
 */
using UnityEngine;
using System.Collections;

public class Level15 : MonoBehaviour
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
    /// <summary>
    /// dalgalar reads fixed indices up to 4 and random indices over the whole length, so this array
    /// needs at least five entries.
    /// </summary>
    public GameObject[] engeller; //  0-yan 
    /// <summary>
    /// This is a single pickup prefab, spawned only while annen.kalanganimet is positive.
    /// </summary>
    public GameObject ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// terra draws 0 to 4 for the running track (Random.Range(0, 5) excludes 5) and uses 5 only for
    /// the ending side pieces, so six entries are needed.
    /// </summary>
    public GameObject[] yanlar; // 0-ust 1-ust orta 2-kopru b 3-alt pist 4 sol 5 sag
    public GameObject winzone;
    public int cl;
    bool winzonegel;
    /// <summary>
    /// Start overwrites any Inspector value with the first object tagged "sensor".
    /// </summary>
    public GameObject nokta;
    public GameObject helena;
    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);
    
    // Use this for initialization
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        GameObject tanimla = GameObject.FindWithTag("GameController");
        annen = tanimla.GetComponent<oyunkontrol>();
        // Each level writes its own value here, 1450 for this level against 955 in Level14.
        annen.skorkiyas = 1450;

        // Unlike Level14, this level plays the intro as soon as ananinki[cl] is 0. It neither
        // checks nor decrements tutinki and does not wait.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }

        sancaktut = GetComponent<sancak>();
        // 1. alan renk set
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
        GameObject tanimlix = GameObject.FindWithTag("zemin");
        scrollBGtut = tanimlix.GetComponent<scrollBG>();

        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // 2. alan render update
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
        GameObject tanimlax = GameObject.FindWithTag("isik");
        gunestut = tanimlax.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        //// sensor
        nokta = GameObject.FindWithTag("sensor");
        // helena is spawned at its prefab position before the coroutines start.
        Instantiate(helena);

        //dongularin baslamasi
        StartCoroutine(dalgalar());
        // dalgalar's first yield comes before terra runs, and terra's winzonegel = false happens
        // before dalgalar could set it.
        StartCoroutine(terra());



    }
    IEnumerator terra() //terra olusturma main
    {
        Vector3 pok = new Vector3(0f, pozisyondeger.y, 0f);
        Quaternion rok = Quaternion.identity;
        
        winzonegel = false;
       
        // yanlar[4] opens at the origin, then yanlar[2] at z = 43. Every later track piece reuses
        // this same point (x = 0, z = 43).
        GameObject yanal = yanlar[4];
        Instantiate(yanal, pok, rok);
        pok.z = 43f;
        yanal = yanlar[2];
        Instantiate(yanal, pok, rok);
        while (true)
        {
            
            
            // While the level runs, one random piece from indices 0 to 4 is added every 2.4 s.
            if (winzonegel == false)
            {
                yield return new WaitForSeconds(2.4f);
                yanal = yanlar[Random.Range(0, 5)];
                Instantiate(yanal, pok, rok);
            }
            if (winzonegel == true)
            {
                // The ending switches to depth 54. Each 4.8 s cycle (4 s plus 0.8 s) places
                // yanlar[5] once on each side, at a random x from -11 to -9 and from 9.5 to 13.5.
                pok = new Vector3(0f, pozisyondeger.y, 54f);

                yield return new WaitForSeconds(4f);
                yanal = yanlar[5];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.8f);
            }
        }

    }
    /// <summary>
    /// This is the wave script. SB_ results are used as wait seconds, and D4_KE7 and D2_KE4 are
    /// awaited as nested coroutines. There is no tutinki intro here because Start already handled
    /// the intro.
    /// </summary>
    IEnumerator dalgalar()
    {
        
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;
        //isimlendirme saat yonunde sol ust 1 den baslayip yukari 2 den baslayip saga dogru ilerler 1. saat 12ye 2 saat 4 e 

        //// ilk waveimiz   uste solcu sona agressivler var
        yield return new WaitForSeconds(1f);
        // mumlu   kuvvetli    mumlu   kuvvetli   tank           k     k        k       k      k    k    k
        yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));
        yield return new WaitForSeconds(1f);
        /// ilk waveimiz dedim ama bu 2.cisi
        pozisyon.x = 3f;
        // The pickup and its 0.6 s wait are skipped while annen.kalanganimet is 0 or less.
        if (annen.kalanganimet > 0) { Instantiate(ganimet, pozisyon, rotasyon); yield return new WaitForSeconds(0.6f); }

        ///1 + 3 + 1 alttta sola dogru

        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[1]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[0]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[0], engeller[3]));
        yield return new WaitForSeconds(0.6f);
        // 1 + 1 ustten 
        pozisyon.x = -2f;
        if (annen.kalanganimet > 0) { Instantiate(ganimet, pozisyon, rotasyon); yield return new WaitForSeconds(0.6f); }

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));
        yield return new WaitForSeconds(0.6f);
        // engeller[Random.Range(0, engeller.Length)] may return any obstacle.
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[3], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        ///var olan
        yield return StartCoroutine(sancaktut.D2_KE4(4,1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.6f);
        
        
        // This is set before the final wave, so the ending scenery starts while that wave is still
        // running. The winzone follows the wave's returned wait plus 2 s.
        winzonegel = true; 
        yield return new WaitForSeconds(sancaktut.SB_E_R(1, dusmanlar[0], dusmanlar[1], engeller[4]));
        yield return new WaitForSeconds(2f);


        // The winzone is spawned only if the controller has not already marked the game over.
        if (annen.oyunbitti == false) { Instantiate(winzone); }
    }
    
       

}
