/*
 * Runs one level from start to finish. Start sets up the shared game controller, picks the ground
 * material and light setting from the sancak component's choices, then starts two coroutines that
 * run side by side. dalgalar plays a fixed, timed script of enemy, obstacle and pickup spawns,
 * mostly by waiting on sancak's pattern routines. terra loops for the rest of the level, placing
 * yanlar objects at the left and right edges of the row at z = 54. The two coroutines share only
 * the nehirgel and winzonegel fields: dalgalar raises them, and terra changes its spawn pattern
 * when it sees them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level05 : MonoBehaviour
{
    // Level05 = Violet/Cimen/Violet (EASY)
    // 5 nolu seviyem icin belirlenmis degiskenler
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
    /// Only y and z are read (0 and 54). terra overwrites x before every spawn, so every yanlar
    /// object appears on the same row.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    /// <summary>
    /// Raised once by dalgalar near the end and never cleared here, so terra keeps its closing
    /// pattern for the rest of the level.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// One-shot request from dalgalar to terra; terra clears it after spawning its pair.
    /// </summary>
    private bool nehirgel;

    void Start()
    {
        // Index into the controller's per-slot arrays such as ananinki. PlayerPrefs.GetInt returns
        // 0 when the key was never saved.
        cl = PlayerPrefs.GetInt("cl");

        //Scrip bulma - Level05
        GameObject oyunkontrolcu = GameObject.FindWithTag("GameController");
        // FindWithTag returns null when no object has the tag. The scene therefore needs a
        // GameController-tagged object with an oyunkontrol component, or this line throws.
        annen = oyunkontrolcu.GetComponent<oyunkontrol>();

        // level05 - score initial
        annen.skorkiyas = 510;

        // Eger Ana disi, black fade-in + habercini baslat
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }

        // Scriptleri çekiyorum
        sancaktut = GetComponent<sancak>();

        //Zemin ve renk render düzenlemesi
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the chosen ground enum to an index into scrollBG.materyal; for example kum gives 5,
        // and kar needs materyal to have eight entries. A value not listed leaves zkod at its
        // default 0.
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
        GameObject scrollunkontrolcu = GameObject.FindWithTag("zemin");
        scrollBGtut = scrollunkontrolcu.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        //Zemin ve renk render düzenlemesi BITIS

        renkkod = sancaktut.renkinitsecimi;
        // Same kind of mapping for the colour choice, giving 0 to 4, which is handed to
        // gunes.rendupdate.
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
        GameObject isikunkontrol = GameObject.FindWithTag("isik");
        gunestut = isikunkontrol.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // Intro alaninda ilk gelen nesne calismasi
        Instantiate(Baslangic_terra);

        // Once dalgalar'i sonra terra'i calistiriyoruz
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    /// <summary>
    /// Endless loop that spawns one wave per pass, with the flags choosing the branch. Every branch
    /// it can reach yields, so a frame is never held. Random.Range(0, 4) with ints gives an index
    /// from 0 to 3, so yanlar needs four entries.
    /// </summary>
    IEnumerator terra()
    {
        //Spawn Details
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool normalgel = true;
        nehirgel = false;

        while (true)
        {
            // Closing pattern: one random pick is placed on both edges every 0.8 s. normalgel is
            // switched off for good, so the regular block is skipped from now on.
            if (winzonegel)
            {
                normalgel = false;
                GameObject yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.8f);
            }

            // Taken once per request. After 0.2 s it places a pair drawn from the first three
            // entries, with the inner bounds moved to -7 and 7.5, then pauses 0.9 s. normalgel is
            // true on exit, so the regular block also runs in this same pass.
            if (nehirgel)
            {
                yield return new WaitForSeconds(0.2f);
                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;
            }

            // Regular wave every 0.2 s: two objects on the left (x -10..-6 and -13..-11) and two
            // on the right. The two right-side objects share the third random pick.
            if (normalgel&&!winzonegel)
            {
                pok.x = Random.Range(-10f, -6f);
                GameObject yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(-13f, -11f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(11f, 13f);
                yanal = yanlar[Random.Range(0, 4)];
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    /// <summary>
    /// Fixed script. Each step either waits for a sancak pattern to finish or pauses for a set
    /// time, so no two steps overlap.
    /// </summary>
    IEnumerator dalgalar()
    {
        //Spawn Details
        Vector3 pozisyon = new Vector3(Random.Range(-4, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;

        // DALGA --- DUSMAN KILLCOUNT 5 olmali level05 icin
        yield return new WaitForSeconds(1f);
        // yield return StartCoroutine waits for the whole sancak pattern to finish before the
        // pause that follows.
        yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.8f);
        yield return StartCoroutine(sancaktut.D4_KE7X(1.5f, dusmanlar[0], dusmanlar[0], dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));
        yield return new WaitForSeconds(0.8f);
        pozisyon.x = -2f;
        Instantiate(ganimet[1], pozisyon, rotasyon);
        yield return new WaitForSeconds(1.8f);
        // The SB_ calls are not run as coroutines. The number each one returns becomes the length
        // of the pause before the next step.
        yield return new WaitForSeconds(sancaktut.SB_F_1(3, engeller[0], engeller[1]));
        yield return new WaitForSeconds(0.8f);
        // terra picks up this request when its current wait ends.
        nehirgel = true;
        yield return new WaitForSeconds(1f);
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(0.8f);
        pozisyon.x = -2f;
        Instantiate(ganimet[2], pozisyon, rotasyon);
        yield return new WaitForSeconds(2f);
        // Picks any obstacle at random. Index 4 is already used above, so engeller needs at least
        // five entries.
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.8f);
        // When kalanganimet is 0 or less, both this pattern and its pause are skipped, which
        // shortens the script by that much.
        if (annen.kalanganimet > 0)
        {
            yield return new WaitForSeconds(sancaktut.SB_G(dusmanlar[0], ganimet[0]));
            yield return new WaitForSeconds(0.3f);
        }
        yield return new WaitForSeconds(sancaktut.SB_F_2(3, engeller[0], engeller[1]));
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(sancaktut.D2_KE4(3, 1, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.8f);
        pozisyon.x = -3f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.8f);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(5, 1, dusmanlar[0], dusmanlar[0], engeller[0], engeller[1], engeller[2], engeller[3]));
        yield return new WaitForSeconds(0.8f);
        // Switches terra to its closing pattern one second before the win zone appears.
        winzonegel = true;
        yield return new WaitForSeconds(1f);
        // The win zone is not spawned if the controller has already flagged the game as over.
        if (!annen.oyunbitti) { Instantiate(winzone); }
    }
}
