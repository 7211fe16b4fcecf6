/*
 * Runs one level's scripted play. Start links this object to the scene's game controller, ground
 * scroller and light, and applies the sancak component's ground and colour choices. It then starts
 * two coroutines that run side by side. dalgalar plays a nine-step wave sequence twice, mixing
 * sancak pattern methods with large buyukler pieces, and drops loot on the first pass only. terra
 * spawns side scenery at z 54 forever. When dalgalar finishes, it sets the shared winzonegel flag,
 * which narrows terra to edge pieces, and spawns the win zone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level31 : MonoBehaviour
{
    /// <summary>
    /// Start overwrites this with the controller found by tag.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    private zemininit zeminkod;
    private renkinit renkkod;
    private int zkod;
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;

    private Vector3 pozisyondeger = new Vector3(-4f, 0f, 54f);

    public GameObject[] jenerikler;
    /// <summary>
    /// dalgalar indexes entries 0 to 3, so at least four are needed.
    /// </summary>
    public GameObject[] dusmanlar;
    /// <summary>
    /// dalgalar uses fixed indexes up to 4 and random picks across the whole array, so at least
    /// five entries are needed.
    /// </summary>
    public GameObject[] engeller;
    public GameObject ganimet;
    /// <summary>
    /// Large pieces placed by dalgalar at fixed x values. Indexes 0 and 1 are used.
    /// </summary>
    public GameObject[] buyukler;
    /// <summary>
    /// terra uses index 0 or 1 at random plus index 2 as a fixed piece.
    /// </summary>
    public GameObject[] yanlar;

    public GameObject Baslangic_terra;
    public GameObject winzone;

    public int cl;

    /// <summary>
    /// Raised by dalgalar after its second pass and read by terra on every loop.
    /// </summary>
    private bool winzonegel;
    private bool nehirgel;

    void Start()
    {
        // Defaults to slot 0 when the key has never been saved.
        cl = PlayerPrefs.GetInt("cl");
        GameObject gc = GameObject.FindWithTag("GameController");
        annen = gc.GetComponent<oyunkontrol>();
        // Per-level value written into the shared controller on each start.
        annen.skorkiyas = 2200;
        // The controller's gamefromblack and haberci spawn run only when this slot's entry is 0.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Unlisted ground values leave zkod at 0.
        switch (zeminkod)
        {
            case zemininit.cimen: zkod = 0; break;
            case zemininit.cimenaydin: zkod = 1; break;
            case zemininit.cimensari: zkod = 2; break;
            case zemininit.corak: zkod = 3; break;
            case zemininit.kayalik: zkod = 4; break;
            case zemininit.kum: zkod = 5; break;
            case zemininit.camur: zkod = 6; break;
            case zemininit.kar: zkod = 7; break;
        }
        gc = GameObject.FindWithTag("zemin");
        scrollBGtut = gc.GetComponent<scrollBG>();
        // zkod must fall within materyal's length.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        renkkod = sancaktut.renkinitsecimi;
        // Unlisted colour values leave rkod at 0.
        switch (renkkod)
        {
            case renkinit.kirmizi: rkod = 0; break;
            case renkinit.mavi: rkod = 1; break;
            case renkinit.yesil: rkod = 2; break;
            case renkinit.beyaz: rkod = 3; break;
            case renkinit.kahve: rkod = 4; break;
        }
        gc = GameObject.FindWithTag("isik");
        gunestut = gc.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // Applied before the coroutines start, so it holds from the first spawn.
        annen.dostvurmamali = true;
        gunestut.moradikisik();
        Instantiate(Baslangic_terra);
        // dalgalar runs immediately up to its first yield, which is the 1 s wait before step 1.
        StartCoroutine(dalgalar());
        // terra loops until this GameObject is deactivated or destroyed.
        StartCoroutine(terra());
        Instantiate(jenerikler[0]);
        Instantiate(jenerikler[1]);
        Instantiate(jenerikler[2]);
    }

    IEnumerator terra()
    {
        // y and z stay at 0 and 54, and x is rewritten before every spawn.
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool solorta = false;
        bool sagorta = false;
        bool normalgel = true;
        // A new run starts in the normal pattern.
        winzonegel = false;

        while (true)
        {
            // A 7 in 100 chance per pass to start a one-sided burst. The second roll is 0 or 1 and
            // sets exactly one flag.
            int loto = Random.Range(0, 100);
            if (loto < 7)
            {
                normalgel = false;
                loto = Random.Range(0, 2);
                if (loto == 0)
                {
                    solorta = true;
                }
                if (loto == 1)
                {
                    sagorta = true;
                }
            }
            GameObject yanal;
            // After the waves, only edge pieces spawn, one per side every 0.2 s. The other
            // branches are all blocked by !winzonegel.
            if (winzonegel)
            {
                normalgel = false;
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            // Positive-x burst lasting 1.0 s over four steps, with yanlar[2] at x -9 and a piece
            // at x 9. It runs to completion even if winzonegel turns true partway through.
            if (solorta && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.4f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                pok.x = -9f;
                Instantiate(yanlar[2], pok, rok);
                pok.x = 9f;
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                // Restoring normalgel lets the plain row below run in this same pass.
                solorta = false;
                normalgel = true;
            }
            // Negative-x mirror with yanlar[2] at x 9. Its waits total 0.8 s.
            if (sagorta && !winzonegel)
            {
                yanal = yanlar[Random.Range(0, 2)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 9f;
                Instantiate(yanlar[2], pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
                sagorta = false;
                normalgel = true;
            }
            // Two left pieces and one right piece per pass. Every path through the loop yields, so
            // the endless loop never stalls a frame.
            if (normalgel && !winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 2)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Two passes of the same nine steps. Only the loot drops differ, because they also require
        // i == 0.
        for (int i = 0; i < 2; i++)
        {
            //1-irregular
            yield return new WaitForSeconds(1f);
            // Awaited until the D2_KE4 coroutine finishes. Pattern methods used without
            // StartCoroutine instead return a float that becomes the next wait.
            yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
            yield return new WaitForSeconds(0.8f);
            pozisyon.x = -3f;
            // pozisyon keeps y 0 and z 54, so only x is set before each placement.
            Instantiate(buyukler[1], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);
            //2-zoomer
            yield return StartCoroutine(sancaktut.D2_KE4(4, 2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[4]));
            yield return new WaitForSeconds(0.8f);
            //3-F_LR
            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], dusmanlar[3]));
            yield return new WaitForSeconds(0.5f);
            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], dusmanlar[3]));
            yield return new WaitForSeconds(0.8f);
            pozisyon.x = 2.5f;
            // Loot appears on the first pass only, and only while the controller still has
            // kalanganimet. The 0.8 s pause is skipped along with the drop.
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(0.8f);
            }
            pozisyon.x = 0f;
            // Centred big piece, placed on both passes.
            Instantiate(buyukler[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);
            //4-D2 F2
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[0], engeller[2]));
            yield return new WaitForSeconds(1.8f);
            //5-ZHomingG/SHoming
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_F_1(3, dusmanlar[3], dusmanlar[3]));
            yield return new WaitForSeconds(1f);
            //6-IrregularH
            yield return new WaitForSeconds(sancaktut.SB_A(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(0.8f);
            pozisyon.x = 2.5f;
            // Second loot drop at the same x 2.5, with the same first-pass and kalanganimet
            // conditions.
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(0.8f);
            }
            pozisyon.x = 3;
            // Big piece at x 3, placed on both passes.
            Instantiate(buyukler[1], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);
            //7-KE-8(2-irregular)
            yield return StartCoroutine(sancaktut.D2_KE4(8, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
            yield return new WaitForSeconds(0.8f);
            //8-XEXEX
            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[0], dusmanlar[1], dusmanlar[3]));
            yield return new WaitForSeconds(1.5f);
            //9-ZHomingG
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        }

        //WINZONEEEEEEEEE
        winzonegel = true;
        // winzonegel is raised whether or not annen.oyunbitti blocks the win zone spawn, and terra
        // keeps running after dalgalar returns.
        if (!annen.oyunbitti) Instantiate(winzone); //winzone'u göster
    }
}
