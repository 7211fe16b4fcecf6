/*
 * Runs one level of a scrolling game. On start it reads a saved level index, sets up the shared
 * game controller, and turns the level's ground and color choices into a material index and a
 * light index. It then runs two coroutines side by side. dalgalar plays a fixed script of enemy
 * waves, obstacles and pickups through helpers on the sancak component. terra loops forever,
 * spawning side scenery at one fixed depth. dalgalar raises the winzonegel and nehirgel flags and
 * terra changes its spawn pattern in response; terra clears nehirgel itself. The script ends by
 * spawning the win zone unless the game is over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level18 : MonoBehaviour {

    /// <summary>
    /// Start replaces any Inspector value with the component found on the object tagged
    /// GameController.
    /// </summary>
    public oyunkontrol annen;
    /// <summary>
    /// Start reassigns this with GetComponent, so the sancak component must sit on the same
    /// GameObject as this script.
    /// </summary>
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Stays 0 if the switch in Start matches none of its cases.
    /// </summary>
    private int zkod;
    /// <summary>
    /// Stays 0 if the switch in Start matches none of its cases.
    /// </summary>
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;

    /// <summary>
    /// Indices 0 to 3 are read, so at least four entries are needed.
    /// </summary>
    public GameObject[] dusmanlar;
    /// <summary>
    /// Indices 0 to 3 are passed to the sancak helpers.
    /// </summary>
    public GameObject[] engeller;
    public GameObject ganimet;
    /// <summary>
    /// Only indices 0 and 1 are spawned.
    /// </summary>
    public GameObject[] buyukler;
    /// <summary>
    /// Needs at least seven entries. Random.Range(0, 3) picks 0 to 2 for ordinary side pieces, 3
    /// and 4 are fixed center pieces, and Random.Range(5, 7) picks 5 or 6.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;

    public GameObject winzone;


    /// <summary>
    /// Read from PlayerPrefs and used as an index into annen.ananinki, so it must be within that
    /// array's length.
    /// </summary>
    public int cl;


    /// <summary>
    /// terra uses only y and z from this value. z = 54 is the depth where every scenery piece
    /// appears.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4f, 0, 54);


    /// <summary>
    /// Set by dalgalar near the end of its script and never cleared. While it is true, terra spawns
    /// only paired side pieces.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// Set once by dalgalar and cleared by terra after one wider spawn pass.
    /// </summary>
    private bool nehirgel;


    private void Start()
    {
        // GetInt returns 0 when the key is missing, which selects ananinki[0].
        cl = PlayerPrefs.GetInt("cl");

        // A GameObject tagged GameController must exist in the scene before Start runs, or the
        // GetComponent call fails.
        GameObject anne = GameObject.FindWithTag("GameController");
        annen = anne.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2200;
        // gamefromblack is called and haberci is spawned only when this level's entry in ananinki
        // is 0.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }

        sancaktut = GetComponent<sancak>();


        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground enum to an index into scrollBG.materyal. For example, kum gives 5, which
        // selects materyal[5]. That array must hold at least eight materials.
        switch (zeminkod)
        {
            case (zemininit.cimen):
                zkod = 0;
                break;
            case (zemininit.cimenaydin):
                zkod = 1;
                break;
            case (zemininit.cimensari):
                zkod = 2;
                break;
            case (zemininit.corak):
                zkod = 3;
                break;
            case (zemininit.kayalik):
                zkod = 4;
                break;
            case (zemininit.kum):
                zkod = 5;
                break;
            case (zemininit.camur):
                zkod = 6;
                break;
            case (zemininit.kar):
                zkod = 7;
                break;
        }
        GameObject zg = GameObject.FindWithTag("zemin");
        scrollBGtut = zg.GetComponent<scrollBG>();
        // Assigns the shared material directly, so no per-renderer material instance is created.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
        // Maps the color enum to an index for gunes.rendupdate. For example, kahve gives 4.
        switch (renkkod)
        {
            case (renkinit.kirmizi):
                rkod = 0;
                break;
            case (renkinit.mavi):
                rkod = 1;
                break;
            case (renkinit.yesil):
                rkod = 2;
                break;
            case (renkinit.beyaz):
                rkod = 3;
                break;
            case (renkinit.kahve):
                rkod = 4;
                break;
        }
        GameObject isk = GameObject.FindWithTag("isik");
        gunestut = isk.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // The starting terrain is spawned once, before either coroutine begins.
        Instantiate(Baslangic_terra);
        // Both coroutines run at the same time and talk only through the two bool fields. dalgalar
        // starts first and runs until its first yield.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    IEnumerator terra()
    {
        // pok.x is overwritten before every Instantiate below, so only y and z from this line take
        // effect.
        Vector3 pok = new Vector3(UnityEngine.Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        // Each of these four flags selects a short special pattern. A flag is set by the 7% roll
        // and cleared at the end of its own block.
        bool soliri = false;
        bool sagiri = false;
        bool solorta = false;
        bool sagorta = false;

        // When true, the default four-piece pattern runs at the end of the pass.
        bool normalgel = true;
        // Resets the shared flags each time this coroutine starts.
        winzonegel = false;
        nehirgel = false;

        while (true)
        {

            // The values 0 to 6 out of 0 to 99 make a 7% chance per pass to switch to a special
            // pattern.
            int loto = UnityEngine.Random.Range(0, 100);

            if (loto < 7)
            {
                normalgel = false;

                // The integer Range(0, 4) gives 0 to 3 with equal odds, so exactly one of the four
                // pattern flags is set.
                loto = UnityEngine.Random.Range(0, 4);
                if (loto == 0)
                {
                    soliri = true;
                }
                if (loto == 1)
                {
                    sagiri = true;
                }
                if (loto == 2)
                {
                    solorta = true;
                }
                if (loto == 3)
                {
                    sagorta = true;
                }
            }



            // Once winzonegel is set, this block runs every pass. It places one prefab on both
            // sides, left at x in [-11, -9) and right at x in [9.5, 13.5), every 0.2 s. The
            // pattern blocks and the normal block are skipped because of their !winzonegel checks.
            if (winzonegel)
            {
                normalgel = false;
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                pok.x = UnityEngine.Random.Range(-11f, -9f);

                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.2f);

            }



            // Makes one wider pass, left at [-11, -7) and right at [7.5, 13.5). It then pauses 0.9
            // s and clears nehirgel, so the river phase lasts about 1.1 s. While nehirgel is true,
            // the pattern blocks below are skipped.
            if (nehirgel)
            {

                yield return new WaitForSeconds(0.2f);
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                pok.x = UnityEngine.Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;

            }






            
            // Fills only the right side, x in [6, 13.5), with one prefab repeated five times. It
            // adds yanlar[4] once at x = 0. The block takes about 0.8 s.
            if (soliri&&!nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];

               pok.x = UnityEngine.Random.Range(6f   ,  13.5f);               
               Instantiate(yanal, pok, rok);

                pok.x =0;
            
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[4], pok, rok);
                }

                pok.x = UnityEngine.Random.Range(6f   ,  13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f); 


                pok.x = UnityEngine.Random.Range(6f   ,  13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(6f   ,  13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(6f   ,  13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                soliri = false;
                normalgel = true;
            }




            // Mirror of soliri on the left side, with yanlar[3] at the center. Each row spawns an
            // inner piece at [-10, -6) and an outer piece at [-13, -11). yanal is reassigned after
            // each outer pick, so each row's inner piece reuses the previous row's outer prefab.
            // The block lasts about 1.2 s.
            if (sagiri && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];

               pok.x = UnityEngine.Random.Range(-10f, -6f);
               Instantiate(yanal, pok, rok);

               pok.x = 0;
                if (!nehirgel && !winzonegel)
                {
                    Instantiate(yanlar[3], pok, rok);
                }

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);

                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);


                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);


                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                sagiri = false;
                normalgel = true;
            }




            // Fills the right side with inner pieces at [6, 10) and outer pieces at [11, 13). The
            // second row also places yanlar[5] or yanlar[6] at x = -9 and a side piece at x = +9.
            if (solorta && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                pok.x = UnityEngine.Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(11f, 13f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(11f, 13f);
                pok.x = -9;
                // No yield comes between the block's entry check and this line, so nehirgel is
                // still false here.
                if (!nehirgel)
                {
                    // The integer Range(5, 7) picks index 5 or 6.
                    Instantiate(yanlar[UnityEngine.Random.Range(5,7)], pok, rok);
                }
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                pok.x = +9;
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(11f, 13f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(11f, 13f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                solorta = false;
                normalgel = true;
            }



            // Mirror of solorta on the left side, with yanlar[5] or yanlar[6] placed at x = 9 in
            // the second row.
            if (sagorta && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 9;
                if (!nehirgel)
                {
                    Instantiate(yanlar[UnityEngine.Random.Range(5, 7)], pok, rok);
                }
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                pok.x = UnityEngine.Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                sagorta = false;
                normalgel = true;
            }



            // Default pass: two pieces on the left, at [-10, -6) and [-13, -11), and two on the
            // right, at [11, 13) and [6, 12). The last piece reuses the third piece's prefab. The
            // pass takes 0.2 s.
            if (normalgel&&!winzonegel)
            {
                pok.x = UnityEngine.Random.Range(-10f, -6f);
                GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(-13f, -11f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(11f, 13f);
                yanal = yanlar[UnityEngine.Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = UnityEngine.Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.2f);
            }
     
        }

    }

    /// <summary>
    /// The timeline of the level. Helpers called inside WaitForSeconds return the number of seconds
    /// to wait before the next step. D2_KE4 and D4_KE7 are run as coroutines, so the script waits
    /// until they finish.
    /// </summary>
    IEnumerator dalgalar()
    {

        yield return new WaitForSeconds(sancaktut.SB_F_1(3, dusmanlar[1], dusmanlar[1]));

        yield return new WaitForSeconds(1f);

        yield return new WaitForSeconds(sancaktut.SB_F_1(3, dusmanlar[1], dusmanlar[1]));

        // pozisyon.x is set before each Instantiate below, so only y = 0 and z = 54 from this line
        // take effect.
        Vector3 pozisyon = new Vector3(UnityEngine.Random.Range(-4f, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        yield return new WaitForSeconds(2f);


        yield return StartCoroutine(sancaktut.D2_KE4
        (3, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.6f);

        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], dusmanlar[1]));

        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], dusmanlar[1]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -2f;


        // The pickup, and the 0.6 s pause after it, happen only while annen.kalanganimet is above
        // 0. Without them this step of the script is shorter.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }



        yield return StartCoroutine(sancaktut.D2_KE4(3, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -3f;
        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(sancaktut.D2_KE4
            (1, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        // Raised once, after the third D2_KE4 group ends. terra picks it up on its next pass and
        // clears it.
        nehirgel = true;



        yield return new WaitForSeconds(0.8f);


        pozisyon.x = 0;
        // The only spawn of buyukler[0], placed at the center.
        Instantiate(buyukler[0], pozisyon, rotasyon);

        yield return new WaitForSeconds(2f);

        yield return StartCoroutine(sancaktut.D2_KE4(3, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.8f);


        yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[3], dusmanlar[0], dusmanlar[1]));


        pozisyon.x = -2f;
        // Same rule as the first pickup: with no pickups left, both waits in this block are
        // skipped.
        if (annen.kalanganimet > 0)
        {
            yield return new WaitForSeconds(0.6f);
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);

        }


        pozisyon.x = 0;
        Instantiate(buyukler[1], pozisyon, rotasyon);

        yield return new WaitForSeconds(1f);

        // The only D4_KE7 call in the script. It takes 2f followed by four enemy prefabs and seven
        // obstacle prefabs, and some prefabs appear more than once.
        yield return StartCoroutine(sancaktut.D4_KE7(2f ,dusmanlar[0], dusmanlar[2],
        dusmanlar[3],dusmanlar[0],
        engeller[0], engeller[1], engeller[2], engeller[3],
        engeller[0], engeller[1], engeller[2]));

        yield return new WaitForSeconds(0.6f);
        pozisyon.x = 3f;

        Instantiate(buyukler[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);


        // Three SB_E_X groups follow, separated by 0.8 s pauses.
        yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[3], dusmanlar[0], dusmanlar[1]));

        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[3], dusmanlar[0], dusmanlar[1]));

        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[3], dusmanlar[0], dusmanlar[1]));

        yield return new WaitForSeconds(0.8f);
        // From here to the end, terra spawns only paired side pieces.
        winzonegel = true;
        yield return new WaitForSeconds(sancaktut.SB_F_1(3, dusmanlar[1], dusmanlar[1]));

        yield return new WaitForSeconds(0.8f);

        yield return new WaitForSeconds(sancaktut.SB_F_1(3, dusmanlar[1], dusmanlar[1]));
        // The win zone is spawned only if annen.oyunbitti is still false after the last group.
        if (!annen.oyunbitti)
            Instantiate(winzone);
    }
}
