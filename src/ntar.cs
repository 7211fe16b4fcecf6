/*
 * Two level scripts that build a scrolling stage and keep feeding it scenery, enemies and
 * obstacles over time. In each one, Start reads the level index from PlayerPrefs, finds the game
 * controller and the sancak component on the same GameObject, and turns sancak's ground and color
 * enums into indices for the ground material and the light. It then starts the coroutines.
 * dalgalar plays the scripted waves through sancak's pattern methods, waiting either for the float
 * delay a method returns or for a nested coroutine to finish, while terra keeps spawning side
 * pieces from yanlar at z 54. In Level47 the two coroutines share nehirgel and winzonegel:
 * dalgalar sets them, and terra changes what it spawns in response.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start configures the scene, then three coroutines run side by side until the object is destroyed
/// or deactivated: dalgalar for the scripted waves, terra for the side scenery and terra2 for extra
/// paired enemies.
/// </summary>
public class Level46 : MonoBehaviour {

    /// <summary>
    /// Start looks this up by tag, so any value set in the Inspector is replaced.
    /// </summary>
    public oyunkontrol annen;
    /// <summary>
    /// Start takes this from the same GameObject; it supplies the ground and color choices and
    /// every wave pattern method.
    /// </summary>
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    /// <summary>
    /// Indices derived from the two enum choices. As int fields they start at 0, so an enum value
    /// that no switch case handles leaves the index at 0.
    /// </summary>
    private int zkod, rkod;

    public scrollBG scrollBGtut;

    public gunes gunestut;

    /// <summary>
    /// These prefab arrays are indexed directly. engeller needs at least five entries because
    /// dalgalar uses engeller[2] and engeller[4] by fixed number, and dusmanlar needs at least two.
    /// </summary>
    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    public GameObject ganimet;

    public GameObject[] buyukler;

    /// <summary>
    /// terra reads indices 0 to 6, so this array needs seven entries.
    /// </summary>
    public GameObject[] yanlar;

    public GameObject winzone;

    /// <summary>
    /// Level index read from the PlayerPrefs key "cl" and used to index the controller's per-level
    /// arrays.
    /// </summary>
    public int cl;

    /// <summary>
    /// When true, terra switches to its closing spawn branch; terra sets it back to false when it
    /// starts.
    /// </summary>
    private bool winzonegel;

    /// <summary>
    /// dalgalar activates this 1.5 seconds after the first wave pattern's delay has run out.
    /// </summary>
    public GameObject kanvastut;

    /// <summary>
    /// dalgalar sets this public flag to true at several points between waves, and nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool vladin;

    /// <summary>
    /// Only its y is read here, as the spawn height for terra and terra2.
    /// </summary>
    private Vector3 pozisyondeger = new Vector3(-4.0f, 0.0f, 54.0f);

    // Use this for initialization
    void Start () {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so in that case cl selects the
        // first entry of the controller's arrays.
        cl = PlayerPrefs.GetInt("cl");
        // FindWithTag returns null when no active object carries the tag, and the GetComponent
        // call that follows would then throw.
        GameObject annesi = GameObject.FindWithTag("GameController");
        annen = annesi.GetComponent<oyunkontrol>();
        // Writes this level's skorkiyas value into the shared controller; Level47 writes 3860
        // instead.
        annen.skorkiyas = 3100;
        sancaktut = GetComponent<sancak>();
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground enum to an index into scrollBG.materyal, for example kum to 5 and kar to
        // 7, so materyal needs at least eight entries.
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
        GameObject zeminci = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminci.GetComponent<scrollBG>();
        // Assigning sharedMaterial swaps the renderer's material asset directly, without making a
        // per-instance copy.
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];
        renkkod = sancaktut.renkinitsecimi;
        // Maps the color enum to 0 through 4 for the light's rendupdate; for example beyaz becomes
        // 3.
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
        GameObject gunesici = GameObject.FindWithTag("isik");
        gunestut = gunesici.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // Instantiate called with only a prefab uses the prefab's own stored position and
        // rotation.
        Instantiate(buyukler[0]);
        Instantiate(buyukler[1]);

        // StartCoroutine runs each coroutine up to its first yield before returning, so terra lays
        // its six opening pieces during Start.
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
        StartCoroutine(terra2());
    }

    IEnumerator terra()
    {
        // pok starts at z 0. The opening pieces are laid in pairs at z 0, 27 and 54, with
        // yanlar[0] to [2] at x 1 and yanlar[3] to [5] at x -1.
        Vector3 pok = new Vector3(0.0f, pozisyondeger.y, 0.0f);
        Quaternion rok = Quaternion.identity;

        winzonegel = false;

        pok.x = 1.0f;
        Instantiate(yanlar[0],pok,rok);
        pok.x = -1.0f;
        Instantiate(yanlar[3], pok, rok);
        pok.z = 27.0f;
        pok.x = 1.0f;
        Instantiate(yanlar[1], pok, rok);
        pok.x = -1.0f;
        Instantiate(yanlar[4], pok, rok);
        pok.z = 54.0f;
        pok.x = 1.0f;
        Instantiate(yanlar[2], pok, rok);
        pok.x = -1.0f;
        Instantiate(yanlar[5], pok, rok);

        // After the opening strip, a new pair is spawned at z 54 every 1.5 seconds.
        yield return new WaitForSeconds(1.5f);

        while (true)
        {
            if (!winzonegel)
            {
                GameObject yanal;
                pok.z = 54.0f;
                // Integer Random.Range excludes its maximum, so this picks index 0, 1 or 2 and the
                // next pick 3, 4 or 5, which keeps each side's pieces to its own half of the
                // array.
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = 1.0f;
                Instantiate(yanal, pok, rok);
                yanal = yanlar[Random.Range(3, 6)];
                pok.x = -1.0f;
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(1.5f);
            }
            // Closing branch: after 4 seconds it places yanlar[6] once on each side at a random x
            // much farther out than the normal x of ±1, then repeats every 4.8 seconds in total.
            if (winzonegel)
            {
                yield return new WaitForSeconds(4.0f);
                GameObject yanal;
                yanal = yanlar[6];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                yanal = yanlar[6];
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.8f);
            }
        }
    }

    IEnumerator terra2()
    {
        // Spawns at z 54 and x ±6, beginning 5 seconds after Start.
        Vector3 pok = new Vector3(0.0f, pozisyondeger.y, 54.0f);
        Quaternion rok = Quaternion.identity;

        yield return new WaitForSeconds(5.0f);

        while (true)
        {
            // loto runs from 0 to 99, so the values 0 to 24 give a 25 percent chance per pass of a
            // pair of dusmanlar[1]: one at x 6, then another at x -6 after 0.3 to 0.8 seconds.
            int loto = Random.Range(0, 100);
            if(loto < 25)
            {
                pok.x = 6.0f;
                Instantiate(dusmanlar[1], pok, rok);
                yield return new WaitForSeconds(Random.Range(0.3f,0.8f));

                pok.x = -6.0f;
                Instantiate(dusmanlar[1], pok, rok);
            
                yield return new WaitForSeconds(Random.Range(0.5f, 0.8f));
            }

        // Every pass waits 0.5 to 1.5 seconds here, so a pass that spawns a pair lasts between 1.3
        // and 3.1 seconds in total.
        yield return new WaitForSeconds(Random.Range(0.5f, 1.5f));
        }
    }

    /// <summary>
    /// Each sancak pattern call either returns a float that is waited out in seconds or is a
    /// coroutine that yield return StartCoroutine waits on until it finishes, so each step of the
    /// script begins only after the previous one ends.
    /// </summary>
    IEnumerator dalgalar()
    {
        // The random x is replaced before pozisyon is first used; only z 54 and the fixed x values
        // set later matter.
        Vector3 pozisyon = new Vector3(Random.Range(-4f,4f), 0.0f, 54.0f);
        Quaternion rotasyon = Quaternion.identity;

        // Runs only when the controller's ananinki entry for this level is 0 and its tutinki entry
        // is positive. tutinki[cl] is decremented only after the 3-second wait, so if the object
        // is destroyed during that wait the count is not reduced.
        if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(3.0f);
            annen.tutinki[cl]--;
        }

        yield return new WaitForSeconds(1.0f);

        // engeller[Random.Range(0, engeller.Length)] can pick any element, but the array must not
        // be empty or the index is out of range.
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

        yield return new WaitForSeconds(1.5f);

        kanvastut.SetActive(true);

        yield return new WaitForSeconds(1.0f);

        vladin = true;

        yield return new WaitForSeconds(1.0f);

        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

        pozisyon.x = 3.0f;
        // Loot at x 3 is spawned only while the controller's kalanganimet is positive; the same
        // check guards the loot at x 0 further down.
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
        }

        yield return new WaitForSeconds(1.0f);

        yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

        yield return new WaitForSeconds(0.8f);

        vladin = true;

        yield return new WaitForSeconds(0.8f);

        pozisyon.x = 0.0f;
        if (annen.kalanganimet > 0)
        {
            Instantiate(ganimet, pozisyon, rotasyon);
        }

        // yield return StartCoroutine pauses dalgalar until D2_KE4 has completed.
        yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[0],
            engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)],
            engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

        // After the scripted opening, this loop repeats its four patterns for as long as the
        // object exists, with 4-second pauses before the first three.
        while (true)
        {
            vladin = true;
            Debug.Log("while1");
            yield return new WaitForSeconds(4.0f);

            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));

            vladin = true;
            Debug.Log("while2");
            yield return new WaitForSeconds(4.0f);

            // Same pattern method as before the loop, but with first arguments 3 and 1 and with
            // engeller[4] in place of the second enemy.
            yield return StartCoroutine(sancaktut.D2_KE4(3, 1, dusmanlar[0], engeller[4],
                engeller[Random.Range(0, engeller.Length)],
                engeller[Random.Range(0, engeller.Length)],
                engeller[Random.Range(0, engeller.Length)],
                engeller[Random.Range(0, engeller.Length)]));

            vladin = true;
            Debug.Log("while3");
            yield return new WaitForSeconds(4.0f);

            // SB_E_L's returned delay is waited out, and then D2_KE4 starts at once with no pause
            // between them.
            yield return new WaitForSeconds(sancaktut.SB_E_L(1, dusmanlar[0], engeller[2], engeller[Random.Range(0, engeller.Length)]));

            yield return StartCoroutine(sancaktut.D2_KE4(3, 1, dusmanlar[0], engeller[4], 
                engeller[Random.Range(0, engeller.Length)],
                engeller[Random.Range(0, engeller.Length)],
                engeller[Random.Range(0, engeller.Length)],
                engeller[Random.Range(0, engeller.Length)]));
        }
    }
}

/// <summary>
/// Start follows the same setup as Level46 but with a different skorkiyas value and a one-time
/// opening terra prefab. Its terra and dalgalar share nehirgel and winzonegel, and after two passes
/// of the wave script dalgalar spawns winzone.
/// </summary>
public class Level47 : MonoBehaviour {

    public oyunkontrol annen;
    public sancak sancaktut;

    private zemininit zeminkod;
    private renkinit renkkod;
    private int zkod, rkod;

    public scrollBG scrollBGtut;

    public gunes gunestut;

    public GameObject[] dusmanlar;
    public GameObject[] engeller;
    /// <summary>
    /// Only ganimet[0] is used.
    /// </summary>
    public GameObject[] ganimet;

    public GameObject[] buyukler;

    public GameObject[] yanlar;

    /// <summary>
    /// Spawned once in Start at its prefab transform, before terra begins.
    /// </summary>
    public GameObject Baslangic_terra;

    public GameObject winzone;

    public int cl;

    /// <summary>
    /// dalgalar sets this after both wave passes. From then on terra skips its formations and
    /// default rows and spawns only the closing pairs.
    /// </summary>
    private bool winzonegel;

    private Vector3 pozisyondeger = new Vector3(-4.0f, 0.0f, 54.0f);

    /// <summary>
    /// dalgalar sets this to true; terra's next pass spawns one wider pair and then clears it.
    /// </summary>
    private bool nehirgel;

    // Use this for initialization
    void Start () {
        cl = PlayerPrefs.GetInt("cl");
        GameObject annesi = GameObject.FindWithTag("GameController");
        annen = annesi.GetComponent<oyunkontrol>();
        annen.skorkiyas = 3860;
        // Unlike Level46, this checks only ananinki, leaves tutinki alone, has no wait, and runs
        // before the scene setup.
        if (annen.ananinki[cl] == 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>();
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
        GameObject zeminci = GameObject.FindWithTag("zemin");
        scrollBGtut = zeminci.GetComponent<scrollBG>();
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
        GameObject gunesici = GameObject.FindWithTag("isik");
        gunestut = gunesici.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        Instantiate(Baslangic_terra);
        StartCoroutine(dalgalar());
        StartCoroutine(terra());
    }

    IEnumerator terra()
    {
        // pok starts at z 54 with a random x that every branch overwrites before it spawns
        // anything.
        Vector3 pok = new Vector3(Random.Range(-10.0f,-6.0f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;

        // The four pattern flags each select a one-off formation. normalgel marks the default
        // four-piece row and is cleared while a formation or the closing branch is active.
        bool soliri = false, sagiri = false, solorta = false, sagorta = false, normalgel = true;

        winzonegel = false;
        nehirgel = false;

        while (true)
        {
            // The values 0 to 6 out of 0 to 99 give a 7 percent chance per pass of picking a
            // formation. Random.Range(0, 4) then sets one of the four flags; for example 2 sets
            // solorta.
            int loto = Random.Range(0, 100);
            if (loto < 7)
            {
                Debug.Log("loto tuttu");
                normalgel = false;
                loto = Random.Range(0, 4);
                if (loto == 0)
                {
                    soliri = true;
                }
                if(loto == 1)
                {
                    sagiri = true;
                }
                if(loto == 2)
                {
                    solorta = true;
                }
                if(loto == 3)
                {
                    sagorta = true;
                }
                Debug.Log(loto);
            }
            // Once winzonegel is set, normalgel is cleared on every pass and the other spawn
            // blocks are skipped. Only this pair is then spawned, every 0.4 seconds, using the
            // same prefab on both sides.
            if (winzonegel)
            {
                normalgel = false;
                GameObject yanal;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -9f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.4f);
            }

            // This is checked before the formation blocks and clears nehirgel after about 1.1
            // seconds, so a formation picked in the same pass still runs after the wider pair.
            if (nehirgel)
            {
                yield return new WaitForSeconds(0.2f);
                GameObject yanal;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-11f, -7f);
                Instantiate(yanal, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(yanal, pok, rok);
                yield return new WaitForSeconds(0.9f);
                nehirgel = false;
                normalgel = true;
            }

            // Places yanlar[3] at x 0 and five copies of one randomly chosen prefab at x 6 to
            // 13.5, taking 0.8 seconds. It then clears its flag and sets normalgel back to true.
            if (soliri && (!nehirgel) && (!winzonegel))
            {
                GameObject yanal;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 13.5f);
                Instantiate(yanal, pok, rok);
                pok.x = 0.0f;
                if((!nehirgel) && (!winzonegel))
                {
                    Instantiate(yanlar[3], pok, rok);
                }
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

            // Places yanlar[4] at x 0 and seven rows on the negative side at x -10 to -6 and -13
            // to -11. Each outer slot picks a new prefab, and the next inner spawn reuses that
            // pick. It ends without a final wait, so the default row follows in the same pass.
            if (sagiri && (!nehirgel) && (!winzonegel))
            {
                GameObject yanal;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 0.0f;
                if ((!nehirgel) && (!winzonegel))
                {
                    Instantiate(yanlar[4], pok, rok);
                }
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
                sagiri = false;
                normalgel = true;
            }

            // Integer Random.Range(5, 7) gives yanlar[5] or yanlar[6], placed at x -9.5, while
            // four rows of pieces fill x 6 to 10 and 11 to 13, taking 0.8 seconds.
            if (solorta && (!nehirgel) && (!winzonegel))
            {
                GameObject yanal;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(6f, 10f);
                Instantiate(yanal, pok, rok);
                pok.x = -9.5f;
                if (!nehirgel)
                {
                    Instantiate(yanlar[Random.Range(5,7)], pok, rok);
                }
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

            // Same shape as the solorta block with the sides swapped: yanlar[5] or yanlar[6] at x
            // 9, and the pieces on the negative side.
            if (sagorta && (!nehirgel) && (!winzonegel))
            {
                GameObject yanal;
                yanal = yanlar[Random.Range(0, 3)];
                pok.x = Random.Range(-10f, -6f);
                Instantiate(yanal, pok, rok);
                pok.x = 9.0f;
                if (!nehirgel)
                {
                    Instantiate(yanlar[Random.Range(5, 7)], pok, rok);
                }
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
                sagorta = false;
                normalgel = true;
            }

            // Default row of four pieces; the piece at x 6 to 12 reuses the prefab picked for x 11
            // to 13. It also runs in the same pass straight after a formation, because every
            // formation sets normalgel back to true.
            if (normalgel && (!winzonegel))
            {
                GameObject yanal;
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

    /// <summary>
    /// Plays the same scripted sequence twice, with i set to 0 and then 1, and afterwards sets
    /// winzonegel and spawns winzone.
    /// </summary>
    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0.0f, 54.0f);
        Quaternion rotasyon = Quaternion.identity;

        for (int i = 0; i < 2; i++)
        {
            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1],engeller[0],engeller[1],
                engeller[2], engeller[3]));

            pozisyon.x = -2.0f;
            // Loot appears only on the first pass and only while kalanganimet is positive; the
            // extra 0.6-second wait happens only when loot is spawned.
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet[0], pozisyon, rotasyon);
                yield return new WaitForSeconds(0.6f);
            }

            yield return new WaitForSeconds(0.1f);

            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(0.6f);

            pozisyon.x = -2.0f;
            Instantiate(buyukler[0], pozisyon, rotasyon);

            yield return new WaitForSeconds(1.0f);

            yield return StartCoroutine(sancaktut.D2_KE4(2, 1, dusmanlar[0], dusmanlar[3], engeller[0], engeller[4], engeller[5], engeller[6]));

            yield return new WaitForSeconds(0.6f);

            // Tells terra to spawn one wider pair of side pieces; terra clears the flag itself.
            nehirgel = true;
            yield return new WaitForSeconds(0.6f);

            pozisyon.x = 3f;
            Instantiate(buyukler[1], pozisyon, rotasyon);

            yield return new WaitForSeconds(2.0f);

            yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[3], dusmanlar[1],engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(0.6f);

            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));

            yield return new WaitForSeconds(0.6f);

            yield return StartCoroutine(sancaktut.D2_KE4(1, 1, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1],
                engeller[2], engeller[3]));

            nehirgel = true;
            yield return new WaitForSeconds(0.8f);

            pozisyon.x = 3f;
            Instantiate(buyukler[1], pozisyon, rotasyon);

            yield return new WaitForSeconds(1.5f);

            yield return StartCoroutine(sancaktut.D2_KE4(1, 2, dusmanlar[0], dusmanlar[2], engeller[0], engeller[2], engeller[5], engeller[1]));

            pozisyon.x = 3f;
            if (annen.kalanganimet > 0 && i == 0)
            {
                Instantiate(ganimet[0], pozisyon, rotasyon);
                yield return new WaitForSeconds(0.6f);
            }

            yield return new WaitForSeconds(0.6f);

            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[3], dusmanlar[1], engeller[6]));

            yield return new WaitForSeconds(0.6f);

            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));

            yield return new WaitForSeconds(0.5f);

            yield return new WaitForSeconds(sancaktut.SB_F_1(3, engeller[0], engeller[2]));

            yield return new WaitForSeconds(0.5f);

            yield return StartCoroutine(sancaktut.D2_KE4(3, 1, dusmanlar[3], dusmanlar[2], engeller[0],
                engeller[3], engeller[5], engeller[0]));

            // D4_KE7 receives all four enemies and seven obstacles, so dusmanlar needs at least
            // four entries and engeller at least seven.
            yield return StartCoroutine(sancaktut.D4_KE7(2.0f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3]
                , engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5],
                engeller[6]));
        }

        // terra switches to its closing pairs from this point, and winzone follows 2 seconds
        // later.
        winzonegel = true;
        yield return new WaitForSeconds(2.0f);

        // winzone is spawned only if the controller's oyunbitti is false when the 2-second wait
        // ends.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
