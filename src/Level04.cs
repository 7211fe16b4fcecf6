/*
 * Runs one level's timeline in Unity. Start configures the shared oyunkontrol controller, the
 * ground material and the light from the sancak component on this object, then starts the dalgalar
 * and terra coroutines side by side. terra loops forever, placing yanlar prefabs on both sides of
 * x = 0 at z = 54. On each pass it has a 5 in 100 chance to arm one of four patterns; each pattern
 * puts yanlar[4] or yanlar[5] at a fixed x on one side and fills the other side over 0.4 or 0.8 s.
 * dalgalar raises nehirgel twice and winzonegel once, and terra reads these flags only when it
 * reaches each block's check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level04 : MonoBehaviour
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
    public GameObject[] ganimet;
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    public int cl;
    /// <summary>
    /// Set by dalgalar at the end of its script and never cleared. Once it is true, terra skips the
    /// pattern and normal blocks.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// One-shot signal from dalgalar, cleared by terra after it handles it. dalgalar raises it
    /// twice in this level.
    /// </summary>
    private bool nehirgel;


    /// <summary>
    /// terra reads only y and z from this vector, so every side spawn appears at depth z = 54.
    /// </summary>
    Vector3 pozisyondeger = new Vector3(-4.0f, 0.0f, 54);

    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so cl then indexes
        // annen.ananinki[0].
        cl = PlayerPrefs.GetInt("cl");
        GameObject gameController = GameObject.FindWithTag("GameController");
        // Needs an object tagged GameController that carries oyunkontrol, or the accesses below
        // throw.
        annen = gameController.GetComponent<oyunkontrol>();
        // Level-specific value written into the shared controller. Level03 writes 355 here.
        annen.skorkiyas = 320;

        // gamefromblack runs and haberci is spawned only when the controller's entry for the
        // current cl is 0.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Maps each zemininit case to an index into scrollBG.materyal, 0 to 7 in case order. An
        // unmatched value leaves zkod at its default 0.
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
        GameObject zeminGO = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminGO.GetComponent<scrollBG>();
        // Assigning sharedMaterial changes the renderer's shared material and does not create a
        // per-object copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        renkkod = sancaktut.renkinitsecimi;
        // The five renkinit cases map to 0 to 4 for gunes.rendupdate. An unmatched value leaves
        // rkod at 0.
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
        GameObject isikGO = GameObject.FindWithTag("isik");
        gunestut = isikGO.GetComponent<gunes>();
        gunestut.rendupdate(rkod);


        Instantiate(Baslangic_terra);
        // Both coroutines run concurrently. dalgalar finishes after its last step, while terra
        // never returns.
        StartCoroutine(dalgalar());

        StartCoroutine(terra());
    }


    /// <summary>
    /// Each pass may arm one pattern, then checks winzonegel, nehirgel, the four pattern flags and
    /// normalgel in that order. Several blocks can run in one pass. Every pass reaches a wait,
    /// because normalgel turns false only on a lottery hit, which arms a waiting block, or inside
    /// the winzonegel block, which also waits.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10.0f, -6.0f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        // Pattern flags. A lottery hit sets exactly one, and its block clears it when done. While
        // winzonegel holds, a set flag is never cleared because its block is skipped.
        bool soliri = false;
        bool sagiri = false;
        bool solorta = false;
        bool sagorta = false;
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        while (true)
        {
            // Random.Range(0, 100) returns 0 to 99, so loto < 5 hits for 5 of 100 values, a 5%
            // chance per pass. The second call, Range(0, 4), picks 0 to 3.
            int loto = Random.Range(0, 100);
            if (loto<5)
            {
                Debug.Log("loto tuttu");
                normalgel = false;
                loto = Random.Range(0, 4);
                if (loto == 0)
                {
                    soliri = true;
                }
                else if (loto == 1)
                {
                    sagiri = true;
                }
                else if (loto == 2)
                {
                    solorta = true;
                }
                else if (loto == 3)
                {
                    sagorta = true;
                }
                Debug.Log(loto);
            }


            if (winzonegel)
            {
                // Paired spawns every 0.2 s. Since both the pattern and normal blocks require
                // !winzonegel, this is the only spawning after the flag is set.
                normalgel = false;
                GameObject yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11.0f, -9.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }

            if (nehirgel)
            {
                // Waits 1.1 s in total around one pair from yanlar[0..2]. It then clears the flag
                // and sets normalgel, so the pattern and normal blocks below can still run in this
                // pass.
                yield return new WaitForSeconds(0.2f);
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11.0f, -7.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;
            }

            // yanlar[4] goes at fixed x = -9 on the left. Five copies of one prefab from
            // yanlar[0..2] go at random x 6..13.5 on the right, spread over four 0.2 s waits (0.8
            // s). yanlar needs at least six entries, since index 5 is used below.
            if (soliri && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = -9.0f;
                if (!nehirgel)
                {
                    Instantiate(yanlar[4], pok, rok);
                }
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                soliri = false;
                normalgel = true;
            }

            // Mirror of the soliri pattern, with yanlar[4] at x = 9. Five inner spawns at -10..-6
            // and four outer spawns at -13..-11 follow over 0.8 s. Each outer spawn picks a fresh
            // prefab that the next inner spawn reuses.
            if (sagiri && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);

                pok.x = 9.0f;
                if (!nehirgel)
                {
                    Instantiate(yanlar[4], pok, rok);
                }

                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);


                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                sagiri = false;
                normalgel = true;
            }

            // Shorter variant: yanlar[5] at x = -8, with three right-side spawns at 6..13.5 over
            // 0.4 s.
            if (solorta && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = -8.0f;
                Instantiate(yanlar[5], pok, rok);
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6.0f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);

                solorta = false;
                normalgel = true;
            }

            // Mirror of solorta: yanlar[5] at x = 8, with six left spawns alternating between
            // -10..-6 and -13..-11 over 0.4 s.
            if (sagorta && !nehirgel && !winzonegel)
            {
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = 8.0f;
                Instantiate(yanlar[5], pok, rok);
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 3)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-10.0f, -6.0f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                sagorta = false;
                normalgel = true;
            }

            // Four spawns per 0.2 s pass: left at -10..-6 and -13..-11, right at 11..13 and 6..12,
            // with the two right spawns sharing a prefab. It also runs right after any pattern or
            // nehirgel block in the same pass, since each of those sets normalgel to true.
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10.0f, -6.0f);
                GameObject yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13.0f, -11.0f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);


                pok.x = Random.Range(11.0f, 13.0f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6.0f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }

        }
    }

    /// <summary>
    /// Fixed wave script. Each yield return StartCoroutine waits for that sancak coroutine to
    /// finish. Each SB_ call runs at once, and its returned number becomes the next pause.
    /// </summary>
    IEnumerator dalgalar()
    {
        
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;

        yield return new WaitForSeconds(0.2f);
        // dusmanlar[2] and engeller[4] are used, so dusmanlar needs at least three entries and
        // engeller at least five.
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[4]));
        yield return new WaitForSeconds(0.75f);
        pozisyon.x = 2.0f;
        // Spawns at (2, 0, 54): x was just set, and y and z come from the initial vector.
        Instantiate(ganimet[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[1], dusmanlar[2], engeller[0], engeller[1], engeller[4], engeller[3]));
        yield return new WaitForSeconds(1f);


        // First nehirgel. terra places its side pair on its next pass, and buyukler[0] appears 0.6
        // s after the flag.
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2);

        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

        yield return new WaitForSeconds(1f);
        pozisyon.x = -2.5f;
        // kalanganimet > 0 decides both the pickup and its 0.2 s wait. With none left, the script
        // runs 0.2 s sooner.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }
        // The SB_C call runs at once, and its returned value sets the pause before the fixed 1 s
        // wait.
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[2]));
        yield return new WaitForSeconds(1f);

        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[1]));
        yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[4]));

        // Second nehirgel, raised together with buyukler[1] and with no lead-in wait. If terra is
        // inside a pattern block, it sees the flag only after that block ends.
        nehirgel = true;
        Instantiate(buyukler[1]);
        yield return new WaitForSeconds(2);

        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        if (annen.kalanganimet > 0)
        {
            // pozisyon.x is still -2.5 from the earlier pickup, so this one also spawns at (-2.5,
            // 0, 54).
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }

        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[4], engeller[3]));
        yield return new WaitForSeconds(0.5f);


        // Stops the pattern and normal spawning in terra. Only the paired winzonegel spawns
        // remain, every 0.2 s.
        winzonegel = true;
        yield return new WaitForSeconds(1);

        // winzone appears only if oyunbitti is false at this point. dalgalar ends either way.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
