/*
 * Sets up a level that relies on pattern helpers from the sancak component beside it. Start reads
 * cl, writes skorkiyas, may play the annen intro, applies the ground material and color index,
 * then starts dalgalar and terra together. dalgalar chains sancak calls, using each SB_ method's
 * float result as the next pause and running D4_KE7 and D2_KE4 as nested coroutines on this
 * component. The two coroutines share one bool, winzonegel: dalgalar sets it near the end, and
 * terra then switches from single center pieces to paired side pieces.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Level24 : MonoBehaviour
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
    public GameObject ganimet;
    public GameObject[] buyukler;
    public GameObject[] yanlar;
    public GameObject winzone;
    public int cl;
    /// <summary>
    /// terra writes it false and dalgalar writes it true, and it is never reset, so the switch
    /// happens once.
    /// </summary>
    bool winzonegel;
    Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    void Start()
    {
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyunkontroltut = GameObject.FindWithTag("GameController");            //annen bebegi tut

        annen = oyunkontroltut.GetComponent<oyunkontrol>();
        // Same shared field that Level23 sets to 2000.
        annen.skorkiyas = 2600;

        // Unlike Level23, this intro neither checks nor decrements tutinki and adds no wait, so it
        // plays every time ananinki[cl] is 0.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = this.GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;                   //zemin init kod
        // Same enum-to-index mapping as Level23; an unmatched selection leaves zkod at 0.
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
        GameObject zemintut = GameObject.FindWithTag("zemin");          //zemin tut
        scrollBGtut = zemintut.GetComponent<scrollBG>();        //mat ayarla
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];


        renkkod = sancaktut.renkinitsecimi;                     //renk init kod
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
        GameObject gunestut2 = GameObject.FindWithTag("isik");          //renkleri degistir
        gunestut = gunestut2.GetComponent<gunes>();
        // Only rendupdate is called here; guzelisik is not.
        gunestut.rendupdate(rkod);

        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }
    IEnumerator terra()
    {
        Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
        Quaternion rok = Quaternion.identity;
        winzonegel = false;
        // Spawned once at the prefab's own pose, before the loop.
        Instantiate(buyukler[0]);
        pok.z = 43;
        while (true)
        {
            GameObject yanal;
            // The two ifs run in sequence. If dalgalar sets winzonegel during the 2.2 s wait, that
            // pass still spawns a center piece and then falls into the paired branch in the same
            // pass.
            if (!winzonegel)
            {
                yield return new WaitForSeconds(2.2f);
                // The int Range gives 0..4, so a random one of the first five yanlar appears at x
                // 0, z 43 every 2.2 s; yanlar needs at least six entries.
                yanal = yanlar[Random.Range(0, 5)];
                Instantiate(yanal, pok, rok);
            }
            if (winzonegel)
            {
                // After the switch, each pass waits 6 + 0.8 = 6.8 s and spawns yanlar[5] twice,
                // once with x in [-11, -9] and once in [9.5, 13.5]. pok.x is never reset, but the
                // center branch no longer runs.
                yield return new WaitForSeconds(6f);
                yanal = yanlar[5];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.8f);
            }
        }
    }
    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;

        // Each SB_ call runs when its line is reached, and its return value becomes the pause.
        // These calls need dusmanlar to have at least four entries and engeller at least five.
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.6f);

        // Started as a nested coroutine on this component; yield return waits for it to finish.
        yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));

        yield return new WaitForSeconds(0.6f);
        pozisyon.x = 3;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.6f);
        // The engeller index is drawn once per call, from any element.
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[1]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[4]));
        yield return new WaitForSeconds(0.6f);

        yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[0], engeller[3]));
        yield return new WaitForSeconds(0.6f);
        pozisyon.x = -2;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.6f);
        }

        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[1]));

        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[3], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));


        yield return new WaitForSeconds(0.6f);
        // Takes two numeric arguments before the prefabs, unlike D4_KE7, which takes one.
        yield return StartCoroutine(sancaktut.D2_KE4(5, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));

        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));

        yield return new WaitForSeconds(0.6f);
        yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));

        yield return new WaitForSeconds(0.6f);
        // Set before the last pattern, so terra's paired spawns begin during it and continue after
        // winzone.
        winzonegel = true;

        yield return new WaitForSeconds(sancaktut.SB_E_R(1, dusmanlar[0], dusmanlar[1], engeller[4]));
        yield return new WaitForSeconds(0.6f);

        // winzone appears only if oyunbitti is still false after the final pattern.
        if (!(annen.oyunbitti))
        {
            Instantiate(winzone);
        }
    }
}
