/*
 * Runs one stage. Start reads the stored "cl" index and sets values on the shared oyunkontrol
 * object. It then turns the sancak component's two enum choices into a ground material index and a
 * light index, and spawns the opening objects. Two coroutines then run side by side: dalgalar
 * plays the timed spawn sequence through sancak's helper methods, and terra keeps placing yanlar
 * prefabs on both flanks. dalgalar steers terra through the nehirgel and winzonegel fields. After
 * two passes dalgalar sets winzonegel and spawns winzone, unless annen.oyunbitti is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level37 : MonoBehaviour {

    //normaline doncek akarsu geliyor
    public oyunkontrol annen;
    public sancak sancaktut;
    /// <summary>
    /// Index into scrollBGtut.materyal, set in Start from the ground enum; a value not listed in
    /// the switch leaves it at its default 0.
    /// </summary>
    private int zkod;
    /// <summary>
    /// Index handed to gunestut.rendupdate, set in Start from renkinitsecimi; an unlisted value
    /// leaves it at 0.
    /// </summary>
    private int rkod;
    public scrollBG scrollBGtut;
    public gunes gunestut;
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    public GameObject winzone;
    zemininit zeminkod;
    renkinit renkkod;

    /// <summary>
    /// Only its y (0) and z (54) are read, as the fixed height and depth of every flank object
    /// terra places.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    /// <summary>
    /// Set by dalgalar after its last pass; once terra sees it, terra drops its normal pattern for
    /// good.
    /// </summary>
    private bool winzonegel;
    /// <summary>
    /// Set by dalgalar before each buyukler[0] spawn; terra clears it after placing one flank pair.
    /// </summary>
    private bool nehirgel;
    public int cl;

    // Use this for initialization
    void Start()
    {

        cl = PlayerPrefs.GetInt("cl");
        GameObject annevar = GameObject.FindWithTag("GameController");
        annen = annevar.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2635;

               
        // gamefromblack and the haberci spawn happen only when this cl entry is 0; cl must be a
        // valid index into ananinki.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }

        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Example: kum gives zkod 5, so materyal[5] becomes the ground material; kar needs
        // materyal to hold at least eight entries.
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

        GameObject zeminvar = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminvar.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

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

        GameObject isiguzua4ri = GameObject.FindWithTag("isik");
        gunestut = isiguzua4ri.GetComponent<gunes>();

        gunestut.rendupdate(rkod);

        // buyukler needs at least two entries: index 1 here and index 0 in dalgalar.
        Instantiate(buyukler[1]);
        Instantiate(Baslangic_terra);
        // coroutine iste
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    IEnumerator terra()
    {
        Vector3 pokonum = new Vector3(Random.Range(-10f,-6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion otetiken = Quaternion.identity;

        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        GameObject yanlardizisi;

        // Every branch that can run yields, so the endless loop never spins without waiting; once
        // winzonegel holds, only the first block runs.
        while (true)
        {
            // Integer Random.Range excludes its top, so this picks yanlar[0..3], and yanlar needs
            // at least four entries. Each 0.2 s, the same prefab goes to x -11..-9 and x
            // 9.5..13.5.
            if (winzonegel) // zaferin gelmesi yani
            {
                normalgel = false;
                yanlardizisi = yanlar[Random.Range(0, 4)];
                pokonum.x = Random.Range(-11f, -9f);
                Instantiate(yanlardizisi, pokonum, otetiken);
                pokonum.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanlardizisi, pokonum, otetiken);
                yield return new WaitForSeconds(0.2f);
            }

            // Runs once per signal. After 0.2 s it places one yanlar[0..2] prefab on each side,
            // holds for 0.9 s, then clears the flag and resumes the normal pattern.
            if (nehirgel)
            {
                yield return new WaitForSeconds(0.2f);
                yanlardizisi = yanlar[Random.Range(0, 3)];
                pokonum.x = Random.Range(-11f, -7f);
                Instantiate(yanlardizisi, pokonum, otetiken);
                pokonum.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanlardizisi, pokonum, otetiken);
                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;
            }

            // Every 0.2 s two left objects are drawn from the whole array. A single yanlar[0..2]
            // prefab is then placed twice on the right, at x 11..13 and 6..12.
            if (normalgel && !winzonegel)
            {
                pokonum.x = Random.Range(-10f, -6f);
                yanlardizisi = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanlardizisi, pokonum, otetiken);
                pokonum.x = Random.Range(-13f, -11f);
                yanlardizisi = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanlardizisi, pokonum, otetiken);
                pokonum.x = Random.Range(11, 13f);
                yanlardizisi = yanlar[Random.Range(0, 3)];
                Instantiate(yanlardizisi, pokonum, otetiken);
                pokonum.x = Random.Range(6f, 12f);
                Instantiate(yanlardizisi, pokonum, otetiken);
                yield return new WaitForSeconds(0.2f);
            }

        }


    }

    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion otetiken = Quaternion.identity;


        #region level
        // level base
        var i = 0;
        // Two passes (i = 0, then 1); ganimet can drop only on the first.
        do
        {
            // SB_D1's float result is used as a wait in seconds. The D2_KE4 and D4_KE7 calls are
            // awaited as nested coroutines, so each finishes before the next step. engeller needs
            // at least six entries.
            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0],
                engeller[1], engeller[2], engeller[3]));
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0],
                engeller[1], engeller[4], engeller[5]));

            // Makes terra place one flank pair; buyukler[0] follows 0.6 s later.
            nehirgel = true;
            yield return new WaitForSeconds(0.6f);
            Instantiate(buyukler[0]);
            yield return new WaitForSeconds(2f);

            pozisyon.x = 1;

            // Needs a positive kalanganimet and the first pass; the drop sits at x 1 here and at x
            // 0 in the second.
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, otetiken);
                yield return new WaitForSeconds(0.5f);
            }

            yield return StartCoroutine(sancaktut.D4_KE7(2, dusmanlar[0], dusmanlar[0], dusmanlar[0]
                , dusmanlar[0], engeller[0],
            engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[4]));

            nehirgel = true;
            yield return new WaitForSeconds(0.6f);
            Instantiate(buyukler[0]);
            yield return new WaitForSeconds(2f);



            pozisyon.x = 0;

            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, otetiken);
            }

            yield return new WaitForSeconds(0.5f);

            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0],
                engeller[1], engeller[2], engeller[3]));
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[0], engeller[0],
                engeller[1], engeller[4], engeller[5]));

            i++;
        }
        while (i < 2) ;

        #endregion
       

        // terra switches to its victory pattern from here; the 2 s wait comes before winzone,
        // which is skipped if oyunbitti is already true.
        winzonegel = true;

        yield return new WaitForSeconds(2f);
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
