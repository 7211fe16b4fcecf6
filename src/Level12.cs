/*
 * Prepares one level and then drives it with two concurrent coroutines. Start sets the ground
 * material and the light colour from the choices on the sancak component, then places the opening
 * terrain. dalgalar calls sancak spawn methods in a fixed order, waiting the returned seconds or
 * awaiting the returned coroutines. terra spawns flank prefabs from yanlar in an endless loop.
 * dalgalar steers terra through two flags: nehirgel asks for one narrow pass around each large
 * spawn, and winzonegel switches terra to its final pattern before the winzone appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level12 : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start by the oyunkontrol component found on the object tagged GameController.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod, rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    /// <summary>
    /// terra draws yanlar indices 0 to 3, and dalgalar uses dusmanlar 0 to 2, engeller 0 to 5,
    /// buyukler 0 to 2 and ganimet 0, so each array must be at least that long.
    /// </summary>
    public GameObject[] dusmanlar, engeller, ganimet, buyukler, yanlar;
    public GameObject Baslangic_terra, winzone;
    public int cl;
    /// <summary>
    /// dalgalar sets these flags and terra reads them; terra also clears nehirgel after acting on
    /// it and resets both to false when it starts.
    /// </summary>
    bool winzonegel, nehirgel;
    Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    void Start()
    {
        // The index defaults to 0 when the "cl" key has never been saved.
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyun_kontrolcusu = GameObject.FindWithTag("GameController");
        annen = oyun_kontrolcusu.GetComponent<oyunkontrol>();

        annen.skorkiyas = 1135;
        // This check runs directly in Start with no count test, no wait and no decrement.
        // gamefromblack and haberci therefore happen on every start where ananinki[cl] is 0,
        // before the ground and light are set.
        if (annen.ananinki[cl] == 0) { annen.gamefromblack(); Instantiate(annen.haberci); }

        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Converts the ground choice to a materyal index from 0 to 7. For example, kar gives 7,
        // which needs eight materials. Any other value keeps the field default of 0.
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
        GameObject zemin_degistir = GameObject.FindWithTag("zemin");
        scrollBGtut = zemin_degistir.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        renkkod = sancaktut.renkinitsecimi;
        // Converts the colour choice to 0 to 4 for rendupdate; a value not listed keeps 0.
        switch (renkkod)
        {
            case renkinit.kirmizi: rkod = 0; break;
            case renkinit.mavi: rkod = 1; break;
            case renkinit.yesil: rkod = 2; break;
            case renkinit.beyaz: rkod = 3; break;
            case renkinit.kahve: rkod = 4; break;
        }
        GameObject isiklandirma = GameObject.FindWithTag("isik");
        gunestut = isiklandirma.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // The starting terrain keeps the prefab's own position and rotation because no transform
        // is passed.
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        // Since normalgel can only be cleared in the winzonegel branch, which waits, each loop
        // pass yields at least once, and the endless loop cannot block the frame.
        Quaternion rok = Quaternion.identity; bool normalgel = true; winzonegel = false; nehirgel = false; while (true)
        {
            // Final pattern: one prefab from indices 0 to 3 is spawned once on each side every 0.2
            // s. normalgel stays off because no code here resets winzonegel.
            if (winzonegel == true)
            {
                normalgel = false;
                GameObject yanal = yanlar[Random.Range(0, 4)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            // One narrow pass: a 0.2 s delay, one pair from yanlar indices 0 to 2 at x -11 to -7
            // and 7.5 to 13.5, then 0.9 s more. After that the normal pattern resumes.
            if (nehirgel == true)
            {
                yield return new WaitForSeconds(0.2f);

                GameObject yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f); nehirgel = false; normalgel = true;
            }

            // Four objects every 0.2 s at fixed z 54: left at x -10 to -6 and -13 to -11, right at
            // x 11 to 13 and 6 to 12. The fourth spawn repeats the third one's prefab.
            if (normalgel == true)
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
    /// Plays the level's waves in order. An SB_ call returns seconds that are passed to
    /// WaitForSeconds, so the call's result sets the gap. D2_KE4 and D4_KE7 are awaited as nested
    /// coroutines, and the script resumes only when they end.
    /// </summary>
    IEnumerator dalgalar()
    {
        // pozisyon's x is set explicitly before each loot spawn, first to -1 and then to 1.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4), 0, 54); Quaternion rotasyon = Quaternion.identity;
        yield return new WaitForSeconds(0.5f);
        // The first wave starts after only 0.5 s, and two SB_E_L waves run back to back with a 0.2
        // s gap.
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        // terra picks up nehirgel on its next pass, while buyukler[2] spawns 0.4 s after the flag.
        // A 2 s pause then precedes the next wave.
        nehirgel = true; yield return new WaitForSeconds(0.4f); Instantiate(buyukler[2]); yield return new WaitForSeconds(2f);
        // dusmanlar[1] fills both the second and the fourth enemy slots, and engeller[5] fills
        // both of the last two.
        yield return StartCoroutine(sancaktut.D4_KE7(1, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[5]));
        pozisyon.x = -1;
        // Loot is skipped when kalanganimet is 0, and its 0.2 s delay is skipped with it.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.2f);
        }
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        nehirgel = true;
        // This large spawn uses buyukler[1]; the later ones use buyukler[0].
        yield return new WaitForSeconds(0.4f); Instantiate(buyukler[1]);
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[4], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        pozisyon.x = 1;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon); yield return new WaitForSeconds(0.2f);
        }
        // SB_B_R and SB_B_L run with the same arguments, each followed by 0.2 s.
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

        yield return new WaitForSeconds(0.2f);
        nehirgel = true; yield return new WaitForSeconds(0.6f); Instantiate(buyukler[0]); yield return new WaitForSeconds(2f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        // SB_C takes two dusmanlar entries and no engeller; its return value sets the wait,
        // followed by a fixed 0.3 s.
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[1]));
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.3f);
        yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[5]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[1]));
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.3f);
        nehirgel = true; yield return new WaitForSeconds(0.6f); Instantiate(buyukler[0]); yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        // The closing pattern starts here, and terra keeps running after this method returns. The
        // winzone appears 2 s later, and only if oyunbitti is still false.
        winzonegel = true;
        yield return new WaitForSeconds(2f);
        if (annen.oyunbitti == false) Instantiate(winzone);
    }
}
