/*
 * Runs one stage. Start reads the stored "cl" index and sets a value on the shared oyunkontrol
 * object. It then maps the sancak component's two enum choices to a ground material index and a
 * light index, and spawns the opening objects. Three coroutines then run at once: terra lays a
 * column of yanlar[1] and adds it in bursts, terra2 places a random buyukler prefab every 0.6 s,
 * and dalgalar plays four rounds of this class's own D4_KE7 generator. Only dalgalar ends; when it
 * does, winzone is spawned unless annen.oyunbitti is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level36 : MonoBehaviour {

    public oyunkontrol annen;
    public sancak sancaktut;
    /// <summary>
    /// Index into scrollBGtut.materyal; a ground value not listed in the switch leaves it at its
    /// default 0.
    /// </summary>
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
    public GameObject baster;
    zemininit zeminkod;
    renkinit renkkod;

    /// <summary>
    /// Only its y (0) is read, by terra and terra2.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    public int cl;

    // Use this for initialization
    void Start () {
        cl = PlayerPrefs.GetInt("cl");
        GameObject annevar = GameObject.FindWithTag("GameController");
        annen = annevar.GetComponent<oyunkontrol>();
        annen.skorkiyas = 2260;

        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Example: camur gives zkod 6, so materyal[6] is applied; kar needs at least eight
        // materials.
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
        gunestut.guzelisik();

        Instantiate(baster);
        // yanlar needs at least two entries: index 0 here and index 1 in terra.
        Instantiate(yanlar[0]);

        // coroutine iste
        StartCoroutine(dalgalar());
        // terra and terra2 loop without end and stop only when Unity stops this component's
        // coroutines. dalgalar alone decides when winzone appears.
        StartCoroutine(terra());
        StartCoroutine(terra2());
    }

    IEnumerator terra()
    {
        int i = 0;
        // Pre-fills seven yanlar[1] copies at x 0 and z 0, 5, 15, 20, 30, 35 and 40; every later
        // copy appears at z 54.
        Vector3 pokonum = new Vector3(0, pozisyondeger.y, 0);
        Quaternion otetiken = Quaternion.identity;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 5;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 15;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 20;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 30;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 35;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 40;
        Instantiate(yanlar[1], pokonum, otetiken);
        pokonum.z = 45;
        pokonum.z = 54;

        // When i is 0, it waits 2, 3 or 4 s (integer Random.Range excludes 5) and draws a burst
        // size of 1..6. Each pass then places one copy and counts down, 0.3 s apart. Example: i =
        // 3 gives three copies 0.3 s apart, then a 0.3 s gap before the next pause.
        while (true)
        {
            if (i == 0)
            {
                yield return new WaitForSeconds(Random.Range(2, 5));
                i = Random.Range(1, 7);
            }

            if(i != 0)
            {
                Instantiate(yanlar[1], pokonum, otetiken);
                i--;
            }

            yield return new WaitForSeconds(0.3f);

        }


    }
    IEnumerator terra2()
    {
        Vector3 pokonum = new Vector3(0, pozisyondeger.y, 0);
        Quaternion otetiken = Quaternion.identity;
        pokonum.z = 54;

        // Places one random buyukler prefab at x 0, z 54 every 0.6 s, with no link to the other
        // coroutines.
        while (true)
        {
            pokonum.x = 0;
            Instantiate(buyukler[Random.Range(0, buyukler.Length)], pokonum, otetiken);
            yield return new WaitForSeconds(0.6f);

        }


    }

    IEnumerator dalgalar()
    {
        // The random x is replaced by -2 before any ganimet is placed.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion otetiken = Quaternion.identity;


        // Runs only when ananinki[cl] is 0 and tutinki[cl] is positive. Each run lowers
        // tutinki[cl] by one after a 2.5 s wait, so it stops once that count reaches 0.
        if(annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(2.5f);
            annen.tutinki[cl]--;
        }



        // Each round is awaited in full. With zorluk 2, every row gap is 2.5 - 2 = 0.5 s.
        // dusmanlar needs four entries and engeller at least four.
        yield return StartCoroutine(D4_KE7(2, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0],
            engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));

        // The 0.6 s wait follows only an actual drop.
        if(annen.kalanganimet > 0)
        {
            pozisyon.x = -2;
            Instantiate(ganimet, pozisyon, otetiken);
            yield return new WaitForSeconds(0.6f);
        }
        
        yield return StartCoroutine(D4_KE7(2, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0],
    engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));
        if (annen.kalanganimet > 0)
        {
            pozisyon.x = -2;
            Instantiate(ganimet, pozisyon, otetiken);
            yield return new WaitForSeconds(0.6f);
        }

        yield return new WaitForSeconds(0.6f);

        yield return StartCoroutine(D4_KE7(2, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0],
    engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));

        yield return new WaitForSeconds(0.6f);

        yield return StartCoroutine(D4_KE7(2, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0],
engeller[1], engeller[2], engeller[3], engeller[2], engeller[0], engeller[1]));

        // Reached only after all four rounds.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }




    /// <summary>
    /// Plays all ten patterns once each, in random order. A to D are placed directly, E and F form
    /// agac, and G to K form engel for random picks; E and F are also placed directly. Every object
    /// sits at y 0, z 54 with x within -4..2, and rows are 2.5 - zorluk seconds apart. After each
    /// pattern, one random engel object is added with a 0.5 s wait, and a closing 1 s wait ends the
    /// coroutine.
    /// </summary>
    public IEnumerator D4_KE7(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F,
        GameObject G, GameObject H, GameObject I, GameObject J, GameObject K)
    {
        int i = 0;
        int x = 0;

        GameObject[] agac = new GameObject[2] { E, F };
        GameObject[] engel = new GameObject[5] { G, H, I, J, K };
        int[] collection = new int[10] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

        int[] temper = new int[10];

        // Swaps each slot with a random slot 0..9, holding the old value in temper. Swaps only
        // reorder values, so collection stays a permutation of 1..10. Example: q = 0, r = 3 gives
        // collection[0] = 4 and collection[3] = 1.
        for (int q = 0; q < 10; q++)
        {
            temper[q] = collection[q];
            int r = Random.Range(0, 10);
            collection[q] = collection[r];
            collection[r] = temper[q];
        }

        // The starting x is overwritten by every case; y 0 and z 54 hold for all spawns.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 2f), 0, 54);
        Quaternion otetiken = Quaternion.identity;

        // Ten passes over ten distinct values, so each case runs exactly once per call.
        do
        {
            x = collection[i];
            // Cases 1 and 2 have one row; cases 3 and 7 to 10 have three; cases 4 to 6 have four.
            // That is 29 rows. With zorluk 2 a call lasts 29 × 0.5 + 10 × 0.5 + 1 = 20.5 s.
            switch (x)
            {
                case 1:
                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(A, pozisyon, otetiken);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(A, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f-zorluk);
                    break;
                case 2:
                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(E, pozisyon, otetiken);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(E, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 3:
                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(C, pozisyon, otetiken);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);

                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, otetiken);
                    pozisyon.x = Random.Range(0.5f, 2f);
                    Instantiate(A, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);

                    pozisyon.x = Random.Range(-4f, -2f);
                    Instantiate(B, pozisyon, otetiken);
                    pozisyon.x = Random.Range(0f, 2f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 4:
                    // Case 4 alone spreads each of its four single objects across the whole -4..2
                    // band.
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(D, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(A, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 5:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, otetiken);
                    pozisyon.x = Random.Range(0.5f, 2f);
                    Instantiate(E, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(B, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, 2f);
                    Instantiate(A, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 6:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(F, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(F, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(D, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 7:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(D, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(B, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 8:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(D, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(D, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 9:
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(B, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(D, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;
                case 10:
                    pozisyon.x = Random.Range(-4f, -2.2f);
                    Instantiate(B, pozisyon, otetiken);
                    pozisyon.x = Random.Range(-2f, -1f);
                    Instantiate(D, pozisyon, otetiken);
                    // x stays at 2 through the next wait, so the engel object placed after it also
                    // lands at x 2.
                    pozisyon.x = 2;
                    Instantiate(B, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);

                    pozisyon.x = Random.Range(-4f, -2.2f);
                    Instantiate(C, pozisyon, otetiken);
                    pozisyon.x = -1;
                    Instantiate(B, pozisyon, otetiken);
                    pozisyon.x = Random.Range(1f, 2f);
                    Instantiate(C, pozisyon, otetiken);
                    yield return new WaitForSeconds(2.5f - zorluk);
                    break;

            }

            // A closing object follows every pattern, at a random x across the whole -4..2 band.
            pozisyon.x = Random.Range(-4f, 2f);
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, otetiken);
            yield return new WaitForSeconds(0.5f);

            i++;
        }
        while (i < 10);

        // This pause also delays dalgalar, since it awaits the whole coroutine.
        yield return new WaitForSeconds(1f);
    }

}
