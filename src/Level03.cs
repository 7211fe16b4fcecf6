/*
 * Runs one level's timeline in Unity. Start configures the shared oyunkontrol controller, picks
 * the ground material and light setting from the sancak component on this object, then starts two
 * coroutines that run side by side. dalgalar plays a fixed script of waves, pickups and pauses,
 * and hands most wave spawning to sancak. terra loops forever, placing yanlar prefabs on both
 * sides of x = 0 at z = 54. The two coroutines share only the nehirgel and winzonegel fields:
 * dalgalar raises them at set points and terra reacts on its next pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level03 : MonoBehaviour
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
    /// Set by dalgalar near the end of its script and never cleared. Once it is true, terra only
    /// places the paired side spawns every 0.8 s.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// One-shot signal from dalgalar to terra. terra handles it on its next pass and then sets it
    /// back to false itself.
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
        // Needs an object tagged GameController that carries oyunkontrol. If either is missing,
        // the accesses below throw.
        annen = gameController.GetComponent<oyunkontrol>();
        
        // Level-specific value written into the shared controller. Level04 writes 320 here.
        annen.skorkiyas = 355;

        // gamefromblack is called and the controller's haberci prefab is spawned only when the
        // entry for the current cl is 0.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }

        sancaktut = GetComponent<sancak>();
        // The switch maps each zemininit case to an index into scrollBG.materyal, 0 to 7 in case
        // order. A value matching no case leaves zkod at its default 0.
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
        GameObject zeminGO = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminGO.GetComponent<scrollBG>();
        // Assigning sharedMaterial changes the renderer's shared material and does not create a
        // per-object copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // The light uses the same pattern: the five renkinit cases map to 0 to 4 for
        // gunes.rendupdate, and an unmatched value leaves rkod at 0.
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
        GameObject isikGO = GameObject.FindWithTag("isik");
        gunestut = isikGO.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        
        Instantiate(Baslangic_terra);
        // Both coroutines run concurrently on this MonoBehaviour. dalgalar finishes after its last
        // step, while terra never returns.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }


    /// <summary>
    /// Endless spawner. Each pass checks winzonegel, nehirgel and normalgel in that order. Every
    /// pass reaches at least one wait, because normalgel only becomes false inside the winzonegel
    /// branch, and that branch waits 0.8 s. Without a wait the loop would hang the frame.
    /// </summary>
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10.0f, -6.0f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
       
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        while (true)
        {
         
            if (winzonegel)
            {
                normalgel = false;
                // The int overload of Random.Range excludes its upper bound, so Range(0, 4) gives
                // 0 to 3 and yanlar needs at least four entries. The same prefab is placed once on
                // each side.
                GameObject yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11.0f, -9.0f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.8f);
            }

            if (nehirgel)
            {
                // A 0.2 s delay, then one prefab from yanlar[0..2] on each side and a 0.9 s pause.
                // Clearing the flag and setting normalgel lets the normal block run later in this
                // same pass.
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

            // Four spawns per 0.2 s pass: left at -10..-6 and -13..-11, right at 11..13 and 6..12.
            // The two right spawns share one prefab because yanal is not re-picked between them.
            if (normalgel) 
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
    /// Fixed wave script. yield return StartCoroutine(...) waits until that sancak coroutine
    /// finishes, so the steps run strictly one after another.
    /// </summary>
    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;

        yield return new WaitForSeconds(0.3f);
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.5f);
        pozisyon.x = 2.0f;
        // Spawns at (2, 0, 54): x was just set, and y and z come from the initial vector.
        Instantiate(ganimet[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(0.3f);
        // This step uses engeller up to index 5, so engeller needs at least six entries.
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[3], engeller[4], engeller[5]));
        yield return new WaitForSeconds(0.75f);


        // terra places its one-off side pair about 0.2 to 0.4 s after this, before buyukler[0]
        // appears at 0.6 s.
        nehirgel = true;
        yield return new WaitForSeconds(0.6f);
        Instantiate(buyukler[0]);
            yield return new WaitForSeconds(2);

        // The SB_ call runs at once when WaitForSeconds is built, and its returned number becomes
        // the pause. engeller[Random.Range(0, engeller.Length)] picks any entry and needs a
        // non-empty array.
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));

        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

        yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));
        pozisyon.x = -2.5f;
        // kalanganimet is read at this moment. When it is 0, no pickup spawns and the 1 s wait is
        // skipped, so the rest of the script starts 1 s sooner.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(1.0f);
        }
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        

        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));

        yield return new WaitForSeconds(0.2f);

        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[4]));
        yield return new WaitForSeconds(0.2f);
        pozisyon.x = 3f;
        // Same rule as the earlier pickup, now at x = 3 and with a 0.2 s wait.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }

        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        // From here, terra switches for good to paired side spawns every 0.8 s. winzone follows 1
        // s later.
        winzonegel = true;
        yield return new WaitForSeconds(1);


        // winzone is skipped if the controller reports oyunbitti at this point. dalgalar ends
        // either way.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
