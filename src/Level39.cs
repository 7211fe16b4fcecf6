/*
 * Runs a scripted level in two rounds: Start stores a score value on the game controller, may
 * trigger its intro, sets the ground material and light setting from the sancak component's enum
 * choices, then starts the spawn script and the side-object loop together. dalgalar calls sancak
 * for each group and waits the returned seconds or for the nested coroutine to end, and raises
 * nehirgel seven times per round, each time followed by a large object and a two-second gap before
 * the next group. terra reads nehirgel and winzonegel on each pass to choose between its regular,
 * river and end patterns. The win zone comes one second after the last round unless the game is
 * over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level39 : MonoBehaviour
{
    public oyunkontrol annen;
    public sancak sancaktut;

    zemininit zeminkod;
    renkinit renkkod;
    int zkod;
    int rkod;

    public scrollBG scrollBGtut;
    public gunes gunestut;

    public GameObject[] dusmanlar;

    public GameObject[] engeller;

    public GameObject ganimet;

    public GameObject[] buyukler;

    public GameObject[] yanlar;

    public GameObject Baslangic_terra;

    public GameObject winzone;

    public int cl;


    Vector3 pozisyondeger = new Vector3(-4f, 0, 54f);

    bool winzonegel;

    bool nehirgel;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt gives 0 for a missing key, so cl then picks the first slot of ananinki.
        cl = PlayerPrefs.GetInt("cl");

        GameObject oyunkontrolgo = GameObject.FindWithTag("GameController");
        annen = oyunkontrolgo.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2530;

        // A 0 in this level's ananinki slot runs the controller's gamefromblack and spawns its
        // haberci prefab once.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);

        }

        sancaktut = GetComponent<sancak>();

        zeminkod = sancaktut.zemininitsecimi;
        // An unlisted ground value leaves zkod at its default 0, so the first entry of materyal is
        // used.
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

        }// zeminkodsecim

        GameObject scrollkontrolgo = GameObject.FindWithTag("zemin");
        scrollBGtut = scrollkontrolgo.GetComponent<scrollBG>();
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

        GameObject gunesgo = GameObject.FindWithTag("isik");
        gunestut = gunesgo.GetComponent<gunes>();


        gunestut.rendupdate(rkod);

        // Index 1 of buyukler is placed once at start; index 0 is the large object used after each
        // river signal.
        Instantiate(buyukler[1]);

        Instantiate(Baslangic_terra);

        // dalgalar runs to its first yield before terra begins, so terra's reset of winzonegel and
        // nehirgel happens before either can be raised.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());


    }

    IEnumerator terra()
    {
        var eelac = new WaitForSeconds(0.2f);


        Vector3 pok = new Vector3(Random.Range(-10f, -6f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;

        while (true)
        {
            GameObject yanal;


            // End pattern: the same prefab, from yanlar indices 0 to 3, goes to x -11 to -9 and x
            // 9.5 to 13.5; normalgel is cleared so the regular pattern stops once the end phase
            // starts.
            if (winzonegel)
            {
                normalgel = false;

                yanal = yanlar[Random.Range(0, 4)];

                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return eelac;

            }

            // River pattern: wait 0.2 seconds, mirror one prefab from indices 0 to 2 at both
            // sides, then pause 0.9 seconds before lowering the flag and restoring the regular
            // pattern; a raise that lands while terra is already waiting is seen on its next pass.
            if (nehirgel)
            {
                yield return eelac;

                yanal = yanlar[Random.Range(0, 3)];

                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);

                yield return new WaitForSeconds(0.9f);

                nehirgel = false;
                normalgel = true;


            }


            if (normalgel)
            {
                // Regular pass: a random object on the inner left, then one more pick placed both
                // on the outer left and on the right, with passes 0.2 seconds apart.
                pok.x = Random.Range(-10f, -6f);

                yanal = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(-13f, -11f);

                yanal = yanlar[Random.Range(0, yanlar.Length)];
                Instantiate(yanal, pok, rok);

                pok.x = Random.Range(6f, 12f);
                Instantiate(yanal, pok, rok);

                yield return eelac;
            }

        }//while true



    }

    IEnumerator dalgalar()
    {
        var wait0i5 = new WaitForSeconds(0.5f);
       
        var wait0i6 = new WaitForSeconds(0.6f);

        var wait2 = new WaitForSeconds(2f);


        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // Two rounds; the i == 0 tests keep both loot spawns to the first round.
        for (int i = 0; i < 2; i++)
        {
            // Every SB_ call returns a float that becomes the wait in seconds before the next
            // group; D2_KE4 is a coroutine this one waits on to its end.
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[0],dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[2], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[2], dusmanlar[3],engeller[0],engeller[1],engeller[2],engeller[3]));

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));

            pozisyon.x = 1f;

            // First-round loot goes through sancak's SB_G, followed by an extra half second, and
            // only while kalanganimet is above 0.
            if (annen.kalanganimet > 0 && i == 0)
            {
                yield return new WaitForSeconds(sancaktut.SB_G(dusmanlar[0], ganimet));
                
                yield return wait0i5;
            }

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            yield return new WaitForSeconds(sancaktut.SB_F_2(2,engeller[Random.Range(0,engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_D1(1,dusmanlar[0],dusmanlar[0],engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[1],dusmanlar[3],dusmanlar[1]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            yield return new WaitForSeconds(sancaktut.SB_F_2(2, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0],dusmanlar[2],engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[4], engeller[5]));

            pozisyon.x = -3f;

            // Second loot of the first round, placed directly at x -3.
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet, pozisyon, rotasyon);

            }

            yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[1], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_F_1(3, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[1]));

            // Extra 0.6 seconds before the river signal, giving 1.2 seconds in all before the
            // large object.
            yield return wait0i6;

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[3], engeller[0], engeller[3], engeller[4], engeller[5]));

            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[1], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[1], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));

            yield return wait0i6;

            yield return new WaitForSeconds(sancaktut.SB_F_1(3, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[1], dusmanlar[2]));

            yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[3], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));

            nehirgel = true;

            yield return wait0i6;

            Instantiate(buyukler[0]);

            yield return wait2;


        }

        // Raised a second before the win zone so the end side pattern is already running; the win
        // zone is skipped if oyunbitti turned true in that second.
        winzonegel = true;

        yield return new WaitForSeconds(1f);

        if (!annen.oyunbitti)
        {
            Instantiate(winzone);

        }


    }
}
