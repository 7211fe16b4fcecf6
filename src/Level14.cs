/*
 * Runs one scripted level as two coroutines that share two flags. Start looks up the level
 * controller and the sancak component on the same object, maps sancak's ground and colour choices
 * to indices for the scrolling ground material and the light, spawns the opening terrain, then
 * starts dalgalar and terra. dalgalar plays a fixed sequence of sancak wave routines, pickups and
 * large set pieces, using each returned float as a wait. terra loops forever, placing side scenery
 * at depth 54 and choosing a layout from a random draw and from the nehirgel and winzonegel flags
 * that dalgalar sets. When the sequence ends, terra switches to its ending pattern and a winzone
 * is spawned unless the game is already over.
 */
using UnityEngine;
using System.Collections;

public class Level14 : MonoBehaviour
{
    /// <summary>
    /// Start replaces any Inspector value with the oyunkontrol found on the GameController-tagged
    /// object. dalgalar reads ananinki, tutinki, kalanganimet and oyunbitti from it.
    /// </summary>
    public oyunkontrol annen;
    /// <summary>
    /// Start takes this from the same GameObject. It provides both enum selections and every wave
    /// routine that dalgalar runs, so a sancak component must sit beside this one.
    /// </summary>
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;

    /// <summary>
    /// This stays 0 if zeminkod matches none of the switch cases. rkod behaves the same way for
    /// renkkod.
    /// </summary>
    private int zkod;
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    
    /// <summary>
    /// dalgalar reads indices 0 to 3, so this array needs at least four prefabs.
    /// </summary>
    public GameObject[] dusmanlar; // 0- tank 1- manyak 2-buyuk tankcik 3- siper gulle 4- paralel
    /// <summary>
    /// dalgalar reads fixed indices up to 6 and also draws Random.Range(0, engeller.Length), so
    /// this array needs at least seven entries, and any of them can appear in the random picks.
    /// </summary>
    public GameObject[] engeller; //  0-sinir 1-dolambac 2- beton 3- sinir 4-paralel
    public GameObject[] ganimet;
    public GameObject[] buyukler; // 0- buyuk agac 1- buyuk deniz
    /// <summary>
    /// terra picks random side pieces from 0 to 2, places 3 and 4 at the centre, and draws 5 or 6
    /// with Random.Range(5, 7), whose integer upper bound is exclusive. That needs seven entries.
    /// </summary>
    public GameObject[] yanlar; // 0-agac paterni 1-kaya paterni 2-model karpi 3- orta 4- sol 5-deniz 6-kum 
    public GameObject Baslangic_terra;
    public GameObject winzone;
    /// <summary>
    /// This is the saved PlayerPrefs "cl" value, used as the index into annen.ananinki and
    /// annen.tutinki.
    /// </summary>
    public int cl;
    /// <summary>
    /// winzonegel and nehirgel are the only link between the coroutines. dalgalar sets them to
    /// true, terra reads them, and only terra clears nehirgel after it has drawn its wider side
    /// gap.
    /// </summary>
    bool winzonegel;
    bool nehirgel;
    /// <summary>
    /// Only y and z are used. Every placement overwrites x, so z = 54 is the spawn depth for all
    /// terrain.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);
    
    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key has never been saved, so the level then indexes entry 0 of
        // the controller arrays.
        cl = PlayerPrefs.GetInt("cl");
        GameObject tanimla = GameObject.FindWithTag("GameController");
        annen = tanimla.GetComponent<oyunkontrol>();
        annen.skorkiyas = 955;

        sancaktut = GetComponent<sancak>();
        // 1. alan renk set
        zeminkod = sancaktut.zemininitsecimi;
        // Example: kayalik gives zkod 4, so materyal[4] is applied below. kar gives 7, so materyal
        // needs eight entries.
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

        // Assigning sharedMaterial swaps the renderer's material asset without creating a
        // per-renderer copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // 2. alan render update
        renkkod = sancaktut.renkinitsecimi;
        // Example: beyaz gives rkod 3, which is passed to gunes.rendupdate.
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


        //dongularin baslamasi
        Instantiate(Baslangic_terra);
        // dalgalar runs up to its first yield before terra starts. terra then resets both flags to
        // false, before dalgalar can set either one.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());



    }
    /// <summary>
    /// Each pass may draw a pattern, then runs at most one ending, river or pattern block and the
    /// normal row. Each block places pieces at z = 54 and yields, so the loop spreads its spawns
    /// over time.
    /// </summary>
    IEnumerator terra() //terra olusturma main
    {
        // The random x here is always replaced before any Instantiate. Only y and z carry through.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool soliri = false;
        bool sagiri = false;
        bool solorta = false;
        bool sagorta = false;
        // This is true while the plain two-bands-per-side row should be produced. It is cleared
        // when a pattern is drawn and set again when that pattern finishes.
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        while (true)
        { // 0 solustagelsin 1 sagustgelsin 2soldaortada 3sagdaortada
            
            // Random.Range(0, 100) on ints yields 0 to 99, so values 0 to 6 hit: 7 chances in 100
            // on each pass.
            int loto = Random.Range(0, 100);
            if (loto < 7)
            {
                Debug.Log("loto tuttu");
                
                // The second draw, 0 to 3, arms exactly one pattern flag. That flag stays armed
                // until its block can run, even when the river or ending blocks it.
                normalgel = false; loto = Random.Range(0, 4);
                if (loto == 0) { soliri = true; }
                if (loto == 1) { sagiri = true; }
                if (loto == 2) { solorta = true; }
                if (loto == 3) { sagorta = true; }
                Debug.Log(loto);
                
            }
            GameObject yanal;
            // This is the ending layout. Once dalgalar sets winzonegel, every later pass places
            // only one random piece on each side (left -11 to -9, right 9.5 to 13.5) every 0.2 s,
            // and the pattern and normal blocks are skipped.
            if (winzonegel == true)
            {
                normalgel = false;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                
            }
            // This is the river gap. After 0.2 s it places one piece per side with a wider span
            // (-11 to -7 and 7.5 to 13.5), holds 0.9 s, then clears nehirgel. An armed pattern can
            // therefore run later in the same pass.
            if (nehirgel == true)
            {
                
                yield return new WaitForSeconds(0.2f);
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f);
                
                nehirgel = false;
                normalgel = true;
                
            }


            // Pattern 0 puts yanlar[3] at x = 0 and five copies of one random piece on the right
            // (6 to 13.5) over four 0.2 s steps, which is 0.8 s in total.
            if (soliri == true && nehirgel == false && winzonegel == false)
            {
                
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = 0f;
                if (nehirgel == false && winzonegel == false)
                {
                    Instantiate(yanlar[3], pok, rok);
                }
                
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);



                soliri = false;
                normalgel = true;
            }
            // Pattern 1 puts yanlar[4] at x = 0 and pieces in two left bands (-10 to -6 and -13 to
            // -11) for eight 0.2 s steps, which is 1.6 s. Each outer-band pick is reused for the
            // next inner-band piece.
            if (sagiri == true && nehirgel == false && winzonegel == false)
            {
                
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 0f;
                if (nehirgel == false && winzonegel == false)
                {
                    Instantiate(yanlar[4], pok, rok);
                }
               
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                sagiri = false;
                normalgel = true;
            }
            // Pattern 2 puts yanlar[5] or yanlar[6] at x = -9 and fills two right bands (6 to 10
            // and 11 to 13) over four 0.2 s steps.
            if (solorta == true && nehirgel == false && winzonegel == false)
            {
                
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = -9;
                if (nehirgel == false)
                {
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);
                }
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                solorta = false;
                
                normalgel = true;
            }
            // Pattern 3 mirrors pattern 2: yanlar[5] or yanlar[6] goes at x = 9, and the two left
            // bands are filled over four 0.2 s steps.
            if (sagorta == true && nehirgel == false && winzonegel == false)
            {
                
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 9f;
                if (nehirgel == false)
                {
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);
                }
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                sagorta = false;
                normalgel = true;
            }
            // This is the default row: two bands per side with fresh random pieces, then a 0.2 s
            // wait.
            if (normalgel == true && winzonegel == false)
            {
                
                pok.x = Random.Range(-10f, -6f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

            }

        }

    }
    /// <summary>
    /// This is the level script. Each sancak SB_ call returns seconds to wait. Each D2_KE4 runs as
    /// a nested coroutine and is awaited, so its next step starts only after it completes. Fixed
    /// 0.6 s gaps separate the steps.
    /// </summary>
    IEnumerator dalgalar()
    {
        // The intro runs only when ananinki[cl] is 0 and tutinki[cl] is positive. Each run
        // subtracts one, so the intro stops once tutinki[cl] reaches 0.
        if (annen.ananinki[cl] == 0)
        {
            if (annen.tutinki[cl] > 0)
            {
                annen.gamefromblack();
                Instantiate(annen.haberci);
                yield return new WaitForSeconds(2.5f);
                annen.tutinki[cl] -= 1;
            }
        }
        // The random x is never used. Every spawn below sets pozisyon.x first.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;          
                                                           //isimlendirme saat yonunde sol ust 1 den baslayip yukari 2 den baslayip saga dogru ilerler 1. saat 12ye 2 saat 4 e 
       
        // gostergemiz basla -----
        
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        // 1 - 2xTA r 4-3xManyak 6 - hfm
        yield return StartCoroutine(sancaktut.D2_KE4(5,2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        
        pozisyon.x = -2f;
        // The pickup and its extra 0.6 s wait happen only while annen.kalanganimet is positive.
        // Otherwise the script moves straight on.
        if (annen.kalanganimet > 0) { Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.6f); }


        // Random.Range(0, engeller.Length) picks any obstacle with equal chance on each call.
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -2f;
        // The large set piece is followed by a fixed 2 s gap before the next wave.
        Instantiate(buyukler[0], pozisyon, rotasyon); yield return new WaitForSeconds(2f);


        // This call uses engeller[4], engeller[5] and engeller[6], so those indices must exist.
        yield return StartCoroutine(sancaktut.D2_KE4(6,1, dusmanlar[0], dusmanlar[3], engeller[0], engeller[4], engeller[5], engeller[6]));
        
        
        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[3], dusmanlar[1], engeller[6]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[2]));
        yield return new WaitForSeconds(0.6f);
        // This makes terra open its river gap on its next check. The two coroutines line up only
        // by these waits, 0.6 s before buyukler[1] appears.
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);

        pozisyon.x = 3f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1.5f);

        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[3], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.6f);

        yield return StartCoroutine(sancaktut.D2_KE4(4,1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        // The second river raises the same flag again. terra has already cleared it after the
        // first river.
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = 3f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1.5f);



        yield return StartCoroutine(sancaktut.D2_KE4(4,2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[2], engeller[5], engeller[1]));
        
        pozisyon.x = 3f;
        if (annen.kalanganimet > 0) { Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.6f); }


        yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[3], dusmanlar[1], engeller[6]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[2]));
        yield return new WaitForSeconds(0.6f);


        // This is the last awaited multi-wave routine before the closing SB_C waves.
        yield return StartCoroutine(sancaktut.D2_KE4(9,1, dusmanlar[3], dusmanlar[2], engeller[0], engeller[3], engeller[5], engeller[0]));
        
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

        yield return new WaitForSeconds(0.8f);

        
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.6f);




        // From here terra only draws the ending side pieces. The flag is never cleared, so that
        // layout lasts for the rest of the level.
        winzonegel = true;
        yield return new WaitForSeconds(1f);
        
        // The winzone appears 1 s after the ending layout starts, and only if the controller's
        // oyunbitti is still false.
        if (annen.oyunbitti == false) { Instantiate(winzone); }
    }
    
       

}
