/*
 * Runs one level from start to finish. Start reads the saved "cl" slot and finds the scene's
 * oyunkontrol, scrollBG and gunes components by tag. It maps the sancak component's ground and
 * colour choices to a material index and a light index, spawns Baslangic_terra, and then starts
 * two coroutines that run side by side. dalgalar plays a fixed, timed script of waves through
 * sancak helpers and ends by placing the winzone. terra loops forever, spawning yanlar pieces
 * along both sides of the spawn row. The two coroutines share the winzonegel flag: dalgalar sets
 * it near the end, and from then on terra spawns a sparse two-edge row and runs none of its other
 * patterns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level26 : MonoBehaviour
{

    /// <summary>
    /// Filled in Start from the object tagged GameController, so any value assigned in the
    /// Inspector is replaced.
    /// </summary>
    public oyunkontrol annen;
    /// <summary>
    /// Read from this same GameObject in Start. Its zemininitsecimi and renkinitsecimi choose the
    /// ground and the light, and its D2_KE4 and SB_* methods drive the waves.
    /// </summary>
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Index into scrollBGtut.materyal, from 0 to 7. It stays 0 when zemininitsecimi matches none
    /// of the switch cases.
    /// </summary>
    private int zkod;
    /// <summary>
    /// Index handed to gunestut.rendupdate, from 0 to 4. It stays 0 for an unmatched
    /// renkinitsecimi.
    /// </summary>
    private int rkod;

    public scrollBG scrollBGtut;

    public gunes gunestut;


    /// <summary>
    /// dalgalar reads dusmanlar[0..1] and engeller[0..4], so these arrays need at least 2 and 5
    /// entries. One wave picks an engeller entry at random from the whole array.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// terra reads indexes 0 to 6, so the array needs at least 7 entries. Indexes 0 to 2 are the
    /// ordinary side pieces, 4 and 3 are the centre pieces of soliri and sagiri, and 5 or 6 is the
    /// extra piece in solorta and sagorta.
    /// </summary>
    public GameObject[] yanlar;

    public GameObject Baslangic_terra;

    public GameObject winzone;

    /// <summary>
    /// Saved slot index read in Start. dalgalar uses it to index annen.ananinki and annen.tutinki,
    /// so it must be in range for both arrays.
    /// </summary>
    public int cl;
    /// <summary>
    /// Set true only by dalgalar near the end of its script. terra checks it on every pass of its
    /// loop.
    /// </summary>
    private bool winzonegel;
    private bool nehirgel;

    /// <summary>
    /// Spawn row for terra. Every side piece appears at y 0 and z 54, and only x is randomised.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);


    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the "cl" key is missing, so a run with no saved key
        // uses slot 0.
        cl = PlayerPrefs.GetInt("cl");

        //kontrolcuküt oluþtur
        GameObject nav = GameObject.FindWithTag("GameController");
        // Must be assigned before the coroutines start, because dalgalar reads annen on its first
        // step.
        annen = nav.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1515;


        sancaktut = GetComponent<sancak>();
        // Each case gives zemininit a fixed slot in materyal (for example, kum becomes 5), so
        // materyal needs at least 8 entries in this order.
        zeminkod = sancaktut.zemininitsecimi;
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
        // Assigning sharedMaterial changes the material that every renderer sharing it uses, not a
        // per-renderer copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // Same mapping idea for the light: for example, beyaz becomes 3, which is then passed to
        // rendupdate.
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

        // Spawned once at the prefab's own position, before terra begins placing side pieces.
        Instantiate(Baslangic_terra);
        // From here both coroutines run in parallel. This class never stops terra, so side pieces
        // keep spawning after the winzone appears.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());

    }

    /// <summary>
    /// Each pass does three things. With a 7 in 100 chance it arms one of four side patterns. It
    /// then runs the armed pattern, which lasts 0.8 s (1.6 s for sagiri). Finally it runs the
    /// normal four-piece row and waits 0.2 s. Every path through a pass reaches at least one yield,
    /// which keeps the endless loop from freezing the frame.
    /// </summary>
    IEnumerator terra()
    {
        // Only y and z of pok matter here, because x is overwritten before each Instantiate.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        //Aþaðýdaki tüm bool komutalrý generator boolü sayýlýr false ise terra komutuna dönemez demektir
        bool soliri = false;
        bool sagiri = false;
        bool solorta = false;
        bool sagorta = false;
        // Cleared while a pattern is armed. Each pattern sets it back to true when it ends, so the
        // normal row still runs on that pass after the pattern.
        bool normalgel = true;

        winzonegel = false;
        nehirgel = false;

        while (true)
        {
            
            // The int overload excludes the upper bound, so loto is 0 to 99 and loto < 7 covers 7
            // values, a 7% chance per pass. The reused loto then takes 0 to 3 to choose one of the
            // four patterns.
            int loto = Random.Range(0, 100);
            

            if(loto < 7) {
                normalgel = false;
                loto = Random.Range(0, 4);

                if(loto == 0) {
                    soliri = true;
                }
                if(loto == 1) {
                    sagiri = true;
                }
                if(loto == 2) {
                    solorta = true;
                }
                if(loto == 3) {
                    sagorta = true;
                }
            }



            GameObject yanal;

            // Each pass places one prefab, drawn from indexes 0 to 2, at both edges (x -11 to -9
            // and 9.5 to 13.5) and waits 0.2 s. Clearing normalgel stops the normal row from
            // running.
            if (winzonegel)
            {

                normalgel = false;

                yanal = yanlar[Random.Range(0, 3)];

                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.2f);

            }

            if (nehirgel)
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

            // soliri fills only the right side. Five pieces at x 6 to 13.5, all using the prefab
            // picked first, are spread over 0.8 s, and yanlar[4] is placed once at x 0.
            if (soliri)
            {
                // winzonegel is checked only on entry. If it turns true during the 0.2 s waits,
                // the pattern still finishes.
                if (!nehirgel && !winzonegel)
                {
                    yanal = yanlar[Random.Range(0, 3)];

                    pok.x = Random.Range(6f, 13.5f);
                    Instantiate(yanal, pok, rok);

                    pok.x = 0;
                    Instantiate(yanlar[4], pok, rok);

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
            }
            // sagiri fills only the left side for 1.6 s. Each of its 8 steps puts a piece at x -10
            // to -6 and one at -13 to -11, and yanlar[3] is placed once at x 0.
            if (sagiri)
            {
                if (!nehirgel && !winzonegel)
                {
                    yanal = yanlar[Random.Range(0, 3)];


                    pok.x = Random.Range(-10f, -6f);
                    Instantiate(yanal, pok, rok);

                    pok.x = 0;
                    Instantiate(yanlar[3], pok, rok);

                    pok.x = Random.Range(-10f, -6f);
                    Instantiate(yanal, pok, rok);

                    // yanal is re-picked for each outer piece, so the next inner piece reuses the
                    // prefab the outer piece just used.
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
            }
            // solorta keeps the right side at x 6 to 10 and 11 to 13 for 0.8 s. It also places
            // yanlar[5] or yanlar[6] at the fixed x -9, since Random.Range(5, 7) yields only 5 or
            // 6.
            if (solorta)
            {
                if (!nehirgel && !winzonegel)
                {
                    yanal = yanlar[Random.Range(0, 3)];
                    pok.x = Random.Range(6f, 10f);
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(6f, 10f);
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(11f, 13f);
                    yanal = yanlar[Random.Range(0, 3)];
                    Instantiate(yanal, pok, rok);

                    yield return new WaitForSeconds(0.2f);

                    pok.x = Random.Range(6f, 10f);
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(11f, 13f);

                    pok.x = -9f;
                    Instantiate(yanlar[Random.Range(5,7)], pok, rok);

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
            }
            // sagorta mirrors solorta. The left side gets pieces at -10 to -6 and -13 to -11, and
            // the yanlar[5] or yanlar[6] piece goes at the fixed x 9 on the right.
            if (sagorta)
            {
                if (!nehirgel && !winzonegel)
                {
                    yanal = yanlar[Random.Range(0, 3)];
                    pok.x = Random.Range(-10f, -6f);
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(-10f, -6f);
                    Instantiate(yanal, pok, rok);

                    pok.x = Random.Range(-13f, -11f);
                    yanal = yanlar[Random.Range(0, 3)];
                    Instantiate(yanal, pok, rok);

                    yield return new WaitForSeconds(0.2f);

                    pok.x = Random.Range(-10f, -6f);
                    Instantiate(yanal, pok, rok);

                    pok.x = 9f;
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);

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
            }
           
            

            

            // Default row, once per pass: pieces at x -10 to -6, -13 to -11, 11 to 13 and 6 to 12,
            // so each side gets two pieces every 0.2 s. The last two pieces share one prefab.
            if (normalgel)
            {
                // A pattern that finishes after winzonegel turned true still resets normalgel.
                // This check keeps the normal row from running on that pass.
                if (!winzonegel)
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
        
    }

    /// <summary>
    /// The script is a fixed list of steps, each either a spawn or a wait. yield return
    /// StartCoroutine(sancaktut.D2_KE4(...)) resumes only when that nested coroutine ends, and each
    /// SB_* call returns a float that becomes the wait after it. The level length is the sum of
    /// these waits, and the winzone comes after the last one.
    /// </summary>
    IEnumerator dalgalar()
    {
        // Runs only when ananinki[cl] is 0 and tutinki[cl] is above 0. The counter is lowered
        // after the 2.5 s pause, so each such start uses up one count.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);

            yield return new WaitForSeconds(2.5f);

            annen.tutinki[cl]--;
        }

        {
            //sahne giriþi

            Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
            Quaternion rotasyon = Quaternion.identity;
            

            yield return new WaitForSeconds(1f);

            // The first argument varies between calls (1, 2 or 3 in this script), and the rest
            // pass enemy and obstacle prefabs in a fixed order.
            yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
            
            // pozisyon is reused for every spawn in this method, so x is set right before each
            // Instantiate. The big pieces alternate between -3 and 3.
            pozisyon.x = -3f;
            Instantiate(buyukler[0], pozisyon, rotasyon);
            
            yield return new WaitForSeconds(1f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[4]));
            
            pozisyon.x = 3f;
            Instantiate(buyukler[1], pozisyon, rotasyon);
            

            yield return new WaitForSeconds(1f);

            yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[0], dusmanlar[0], engeller[4], engeller[1], engeller[2], engeller[3]));

            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], engeller[4]));

            yield return new WaitForSeconds(1.5f);

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[4]));

            yield return new WaitForSeconds(1f);

            pozisyon.x = -2f;
            // Loot is skipped when annen.kalanganimet is 0 or less. The surrounding waits run
            // either way, so the timing does not change.
            if (annen.kalanganimet > 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);
            }
            

            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[4]));

            yield return new WaitForSeconds(1f);

            pozisyon.x = -3f;
            Instantiate(buyukler[0], pozisyon, rotasyon);
            
            yield return new WaitForSeconds(1f);

            yield return new WaitForSeconds(sancaktut.SB_A(1, engeller[4], engeller[4], engeller[4]));

            yield return new WaitForSeconds(1.5f);

            // Random.Range(0, engeller.Length) can return any index, so every engeller entry must
            // be a usable prefab.
            yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));


            pozisyon.x = 3f;
            Instantiate(buyukler[1], pozisyon, rotasyon);



            yield return new WaitForSeconds(1.5f);

            pozisyon.x = 2f;
            if (annen.kalanganimet > 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);

            }

            yield return new WaitForSeconds(1f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

            yield return new WaitForSeconds(1.5f);

            //winzone çýkar

            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], engeller[4], dusmanlar[0]));

            // From this point terra switches to its two-edge row. The SB_F_1, SB_C and final
            // D2_KE4 waves still run before the winzone is placed.
            winzonegel = true;

            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[1]));

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], engeller[4]));

            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[4], engeller[2], engeller[3]));
            yield return new WaitForSeconds(1f);

        }




        // No winzone is placed if annen.oyunbitti became true at any time during the waves above.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
