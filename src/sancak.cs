/*
 * Spawns copies of the GameObjects passed in as arguments at y 0, mostly within x -4 to 4 and from
 * z 54 outward, always with identity rotation. The SB_ methods instantiate a whole pattern at once
 * and return a float that depends on the pattern and, for some, on zorluk. The IEnumerator methods
 * must be run through StartCoroutine: they place objects a few at a time and pause with
 * WaitForSeconds between steps. The spawning methods share no fields and get every prefab from
 * their caller. The only state is eng, which Start sets from the system language.
 */
using System.Collections;
using UnityEngine;

public class sancak : MonoBehaviour
{
    [Header("HABER VARSA TIKLA")]
    public bool habervarmi;


    [Header("BREAK - Enter verir")]
    public string haber;
    public string habereng;

    /// <summary>
    /// Inspector selections of project-defined types; the Header attribute only adds the quoted
    /// label above each field in the Inspector.
    /// </summary>
    [Header("Yoldaki Bayraklar")]
    public sancakyol sancakyolsecimi;
    [Header("Başlangıç Bayrağı")]
    public sancakinit sancakinitsecimi;
    [Header("Zemin Tipi")]
    public zemininit zemininitsecimi;
    [Header("Düşman Rengi")]
    public renkinit renkinitsecimi;

    /// <summary>
    /// True whenever the device language is not Turkish. Start computes it once, so it keeps its
    /// default false until Start has run, and any value set in the Inspector is overwritten.
    /// </summary>
    public bool eng;

    void Start()
    {
        // Application.systemLanguage decides alone; any other language, including
        // SystemLanguage.Unknown, ends up as eng = true.
        if (Application.systemLanguage == SystemLanguage.Turkish)
        {
            eng = false;
        }
        else
        {
            eng = true;
        }
    }


    /// <summary>
    /// Places two A copies in a row at z 54, one on each side, and two B copies staggered behind
    /// them at z 56. It then adds one C at a random x whose distance depends on zorluk. The left
    /// pair draws x from [-4, 0], the right A from [0, 4] and the right B from [1, 4]. Returns 2.5
    /// - zorluk: 1.5 for zorluk 1 and 0.5 for zorluk 2.
    /// </summary>
    public float SB_A(int zorluk, GameObject A, GameObject B, GameObject C)
    {
        // One Vector3 is reused and changed between calls. Vector3 is a struct passed by value, so
        // each instantiated copy keeps the position it had at its own call.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 0f), 0, 54);
        // Instantiate with an explicit rotation gives every copy identity rotation, replacing the
        // prefab root's own rotation.
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = Random.Range(-4f, 0f);
        pozisyon.z = 56;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = Random.Range(0f, 4f);
        pozisyon.z = 54;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = Random.Range(1f, 4f);
        pozisyon.z = 56;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = Random.Range(-4f, 4f);
        // A higher zorluk pulls C toward the front rows: zorluk 1 puts it at z 59, zorluk 2 at z
        // 58.
        pozisyon.z = 60 - zorluk;
        Instantiate(C, pozisyon, rotasyon);

        return 2.5f - zorluk;
    }

    /// <summary>
    /// Lays A and B alternately along a diagonal from (-4, 62) down to (0, 54), stepping x by +1
    /// and z by -2, with A at both ends. It then places C at (2, 58), to the right of the line's
    /// middle. Always returns 1.
    /// </summary>
    public float SB_B_L(GameObject A, GameObject B, GameObject C)
    {
        Vector3 pozisyon = new Vector3(-4, 0, 62);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -3;
        pozisyon.z = 60;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -2;
        pozisyon.z = 58;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        pozisyon.z = 56;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 54;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 2;
        pozisyon.z = 58;
        Instantiate(C, pozisyon, rotasyon);

        return 1f;

    }
    /// <summary>
    /// Mirror image of SB_B_L across x = 0: the diagonal runs from (4, 62) to (0, 54) and C sits at
    /// (-2, 58). Always returns 1.
    /// </summary>
    public float SB_B_R(GameObject A, GameObject B, GameObject C)
    {

        Vector3 pozisyon = new Vector3(4, 0, 62);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 3;
        pozisyon.z = 60;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 2;
        pozisyon.z = 58;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1;
        pozisyon.z = 56;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 54;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2;
        pozisyon.z = 58;
        Instantiate(C, pozisyon, rotasyon);
        return 1f;
    }

    /// <summary>
    /// Spreads four A and four B copies across the full width in eight narrow x bands, alternating
    /// A and B from left to right. A copies get z in [54, 56] and B copies z in [55, 57], so
    /// neighbours are slightly staggered in depth. Always returns 0.3.
    /// </summary>
    public float SB_C(GameObject A, GameObject B)
    {
        // Here x uses the integer overload of Random.Range, whose upper bound is exclusive, so x
        // is always -4. Every later band uses the float overload, where both bounds can occur.
        Vector3 pozisyon = new Vector3(Random.Range(-4, -3), 0, Random.Range(54f, 56f));
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = Random.Range(-3f, -2f);
        pozisyon.z = Random.Range(55f, 57f);
        Instantiate(B, pozisyon, rotasyon);

        // The bands step right by about 0.8 with a 0.2 space between them, so two consecutive
        // copies never share an x value.
        pozisyon.x = Random.Range(-1.6f, -1f);
        pozisyon.z = Random.Range(54f, 56f);
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = Random.Range(-0.8f, 0f);
        pozisyon.z = Random.Range(55f, 57f);
        Instantiate(B, pozisyon, rotasyon);

        pozisyon.x = Random.Range(0.2f, 1f);
        pozisyon.z = Random.Range(54f, 56f);
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = Random.Range(1.2f, 2f);
        pozisyon.z = Random.Range(55f, 57f);
        Instantiate(B, pozisyon, rotasyon);

        pozisyon.x = Random.Range(2.2f, 3f);
        pozisyon.z = Random.Range(54f, 56f);
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = Random.Range(3.2f, 4f);
        pozisyon.z = Random.Range(55f, 57f);
        Instantiate(B, pozisyon, rotasyon);

        return 0.3f;
    }

    /// <summary>
    /// Builds a V from six A copies in three mirrored pairs at x ±4, ±2.65 and ±1.35, with z
    /// falling 60, 58, 56 toward the centre. B closes the point at (0, 54). C goes at (0, 58)
    /// inside the V only when zorluk is exactly 2; any other value places no C. Returns 2.
    /// </summary>
    public float SB_D1(int zorluk, GameObject A, GameObject B, GameObject C)
    {
        Vector3 pozisyon = new Vector3(-4, 0, 60);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 4;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2.65f;
        pozisyon.z = 58;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 2.65f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1.35f;
        pozisyon.z = 56;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.35f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 54;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 58;
        if (zorluk == 2) { Instantiate(C, pozisyon, rotasyon); }
        return 2f;
    }
    /// <summary>
    /// Uses the same three A pairs as SB_D1 with the z order reversed, 54 at x ±4 and 58 at ±1.35,
    /// so the point is at (0, 60), where B goes. C is added behind it at (0, 62) only when zorluk
    /// is 2. Returns 2.
    /// </summary>
    public float SB_D2(int zorluk, GameObject A, GameObject B, GameObject C)
    {
        Vector3 pozisyon = new Vector3(-4, 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 4;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2.65f;
        pozisyon.z = 56;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 2.65f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1.35f;
        pozisyon.z = 58;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.35f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 60;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 62;
        if (zorluk == 2) { Instantiate(C, pozisyon, rotasyon); }
        return 2f;
    }
    /// <summary>
    /// Six copies alternate A, B along a diagonal from (-3.5, 64) to (4, 54), moving x by +1.5 and
    /// z by -2 each step. With zorluk 2, a C is added at (3.5, 61), to the right of the line.
    /// Returns 1.5.
    /// </summary>
    public float SB_E_L(int zorluk, GameObject A, GameObject B, GameObject C)
    {
        Vector3 pozisyon = new Vector3(-3.5f, 0, 64);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2;
        pozisyon.z = 62;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -0.5f;
        pozisyon.z = 60;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.0f;
        pozisyon.z = 58;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 2.5f;
        pozisyon.z = 56;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 4;
        pozisyon.z = 54;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 3.5f;
        pozisyon.z = 61;
        if (zorluk == 2) { Instantiate(C, pozisyon, rotasyon); }
        return 1.5f;
    }
    /// <summary>
    /// Mirror of SB_E_L across x = 0: the diagonal runs from (3.5, 64) to (-4, 54), and with zorluk
    /// 2 C is placed at (-3.5, 61). Returns 1.5.
    /// </summary>
    public float SB_E_R(int zorluk, GameObject A, GameObject B, GameObject C)
    {
        Vector3 pozisyon = new Vector3(3.5f, 0, 64);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 2;
        pozisyon.z = 62;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 0.5f;
        pozisyon.z = 60;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1.0f;
        pozisyon.z = 58;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -2.5f;
        pozisyon.z = 56;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -4;
        pozisyon.z = 54;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -3.5f;
        pozisyon.z = 61;
        if (zorluk == 2) { Instantiate(C, pozisyon, rotasyon); }
        return 1.5f;
    }
    /// <summary>
    /// Places both diagonals of SB_E_L and SB_E_R at once, twelve copies forming an X. The arms
    /// cross at (0, 59), halfway between the ±0.5 copies at z 60 and the ±1.0 copies at z 58. That
    /// crossing is where C always goes, since this variant takes no zorluk. Returns 1.5.
    /// </summary>
    public float SB_E_X(GameObject A, GameObject B, GameObject C)
    {
        Vector3 pozisyon = new Vector3(-3.5f, 0, 64);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 3.5f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2;
        pozisyon.z = 62;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 2;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -0.5f;
        pozisyon.z = 60;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 0.5f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.0f;
        pozisyon.z = 58;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -1.0f;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 2.5f;
        pozisyon.z = 56;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2.5f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 4;
        pozisyon.z = 54;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -4;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 0;
        pozisyon.z = 59;
        Instantiate(C, pozisyon, rotasyon);
        return 1.5f;
    }

    /// <summary>
    /// Builds three rows of three: A at z 54, a B row farther out, then A again. The A rows use x
    /// -3.6, -1, 1.6 and the B row the mirrored values 3.6, 1, -1.6, so each B sits opposite a gap
    /// in the A rows. zorluk sets how far back the second and third rows are and picks the return
    /// value: 2 when the effective zorluk is 1, otherwise 0.2.
    /// </summary>
    public float SB_F_1(int zorluk, GameObject A, GameObject B)
    {
        float bonus = 0f;
        // zorluk 3 is treated as zorluk 1 with the back two rows pushed 9 farther out. Because
        // zorluk itself is rewritten, this case also returns 2.
        if (zorluk == 3)
        {
            bonus = 9f;
            zorluk = 1;
        }
        Vector3 pozisyon = new Vector3(-3.6f, 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.6f;
        Instantiate(A, pozisyon, rotasyon);


        pozisyon.x = 3.6f;
        // 2 / zorluk is integer division. zorluk 1 gives 2, putting the B row at 66. zorluk 2
        // gives 1, keeping it at 60. zorluk 3 ends at 66 + 9 = 75. A zorluk of 0 throws
        // DivideByZeroException. Values of 4 or more make the term -1 and put the B row at 54,
        // level with the first A row.
        pozisyon.z = 60 + bonus + (2 / zorluk - 1) * 6;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 1;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -1.6f;
        Instantiate(B, pozisyon, rotasyon);

        // The same integer term is scaled by 12 here, so the third row moves back twice as fast: z
        // 83 for zorluk 1, 71 for zorluk 2 and 92 for zorluk 3. The gap after the B row is
        // therefore 17 at zorluk 1 against 11 at zorluk 2.
        pozisyon.z = 71 + bonus + (2 / zorluk - 1) * 12;
        pozisyon.x = -3.6f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.6f;
        Instantiate(A, pozisyon, rotasyon);

        if (zorluk == 1) { return 2f; }
        return 0.2f;
    }
    /// <summary>
    /// Five rows alternating A, B, A, B, A at fixed z 54, 64, 74, 84 and 94, using the same
    /// mirrored x triples as SB_F_1. zorluk moves nothing and only selects the return value: 2 for
    /// zorluk 1, 0.2 for anything else.
    /// </summary>
    public float SB_F_3(int zorluk, GameObject A, GameObject B)
    {
        Vector3 pozisyon = new Vector3(-3.6f, 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.6f;
        Instantiate(A, pozisyon, rotasyon);


        pozisyon.x = 3.6f;
        pozisyon.z = 64;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 1;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -1.6f;
        Instantiate(B, pozisyon, rotasyon);

        pozisyon.z = 74;
        pozisyon.x = -3.6f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.6f;
        Instantiate(A, pozisyon, rotasyon);

        pozisyon.x = 3.6f;
        pozisyon.z = 84;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 1;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -1.6f;
        Instantiate(B, pozisyon, rotasyon);

        pozisyon.z = 94;
        pozisyon.x = -3.6f;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1.6f;
        Instantiate(A, pozisyon, rotasyon);

        if (zorluk == 1) { return 2f; }
        return 0.2f;
    }
    /// <summary>
    /// Frames a centre pair of B at x ±1.2 with two rows of four A copies at x ±(2 + yakinlik) and
    /// ±(4 + yakinlik). yakinlik is 0.1 for zorluk 2 and 0.5 otherwise, so the outer A copies reach
    /// x ±4.1 or ±4.5, past the ±4 that most other patterns stay within.
    /// </summary>
    public float SB_F_2(int zorluk, GameObject A, GameObject B)
    {
        float yakinlik;
        float bonus = 0f;
        if (zorluk == 2) { yakinlik = 0.1f; }
        else
        { yakinlik = 0.5f; }
        // Unlike SB_F_1, zorluk 3 adds 8 without rewriting zorluk, so the integer term below still
        // sees 3.
        if (zorluk == 3) { bonus = 8f; }
        Vector3 pozisyon = new Vector3(-4f - yakinlik, 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2f - yakinlik;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 2f + yakinlik;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 4f + yakinlik;
        Instantiate(A, pozisyon, rotasyon);

        pozisyon.x = -1.2f;
        // Traced through the integer division: zorluk 1 gives 2 - 1 = 1, putting B at z 64 and the
        // back row at 73. zorluk 2 gives 0, leaving 61 and 70. zorluk 3 gives 0 - 1 = -1, so 61 +
        // 8 - 3 = 66 and 75. zorluk 0 throws DivideByZeroException. Both rows use the same
        // multiplier, so the B pair and the back row are always 9 apart.
        pozisyon.z = 61f + bonus + (2 / zorluk - 1) * 3;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 1.2f;
        Instantiate(B, pozisyon, rotasyon);

        pozisyon.z = 70f + bonus + (2 / zorluk - 1) * 3;
        pozisyon.x = -4f - yakinlik;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 4f + yakinlik;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 2f + yakinlik;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -2f - yakinlik;
        Instantiate(A, pozisyon, rotasyon);

        // Only zorluk 1 returns 2; zorluk 3 returns 0.2 here, whereas SB_F_1 returns 2 for it.
        if (zorluk == 1) { return 2f; }
        return 0.2f;
    }
    /// <summary>
    /// Outlines a rectangle with twelve A copies on the grid x -3, -1, 1, 3 and z 54 to 60. The
    /// rows at z 54 and 60 are full, while z 56 and 58 hold only the side columns at x ±3. A single
    /// B goes at (0, 57) inside the frame. Returns 1.
    /// </summary>
    public float SB_G(GameObject A, GameObject B)
    {
        Vector3 pozisyon = new Vector3(-3, 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 3;
        Instantiate(A, pozisyon, rotasyon);
        // x is still 3 from the previous step. From here only one coordinate changes between
        // spawns, so reordering these assignments moves copies off the frame.
        pozisyon.z = 56;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -3;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.z = 58;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 3;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.z = 60;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -3;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = -1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = 1;
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.z = 57;
        pozisyon.x = 0;
        Instantiate(B, pozisyon, rotasyon);

        return 1f;
    }


    //Kolon
    public IEnumerator D2_KE4(int kackere, int zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F)
    {
        // Repeats a four-step wave kackere times, all at z 54: A at a random x, then C, then B,
        // then two random picks from this array, one in [-4, -1] and one in [1, 4], leaving a
        // central strip where neither lands. C therefore appears both as the fixed second spawn
        // and as one of four equally likely choices for the pair.
        GameObject[] engel = new GameObject[4] { C, D, E, F };
        int t = 0;
        // A kackere of zero or less skips the loop, and the coroutine only waits the final 0.1
        // seconds. At zorluk 2 one round lasts 0.8 to 1.6 seconds (four pauses of 0.2 to 0.4); at
        // zorluk 1 it lasts 1.5 to 2.4 seconds.
        while (t < kackere)
        {
            Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
            Quaternion rotasyon = Quaternion.identity;
            Instantiate(A, pozisyon, rotasyon);
            // The pause after A is 0.2 to 0.4 seconds for every zorluk. WaitForSeconds counts
            // scaled time, so Time.timeScale stretches or shrinks all of these pauses.
            yield return new WaitForSeconds(Random.Range(0.2f, 0.4f));
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(C, pozisyon, rotasyon);
            // Only zorluk 1 and 2 pause at these three points. Any other value skips them, so C,
            // B, the random pair and the next round's A all spawn in the same frame.
            if (zorluk == 1) { yield return new WaitForSeconds(Random.Range(0.4f, 0.7f)); }
            if (zorluk == 2) { yield return new WaitForSeconds(Random.Range(0.2f, 0.4f));  }
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(B, pozisyon, rotasyon);
            if (zorluk == 1) { yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));  }
            if (zorluk == 2) { yield return new WaitForSeconds(Random.Range(0.2f, 0.4f)); }
            pozisyon.x = Random.Range(-4f, -1f);
            // Random.Range with integer bounds excludes the upper bound, so the index is 0 to
            // engel.Length - 1 and always valid.
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
            pozisyon.x = Random.Range(1f, 4f);
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
            if (zorluk == 1) { yield return new WaitForSeconds(Random.Range(0.4f, 0.6f));  }
            if (zorluk == 2) { yield return new WaitForSeconds(Random.Range(0.2f, 0.4f));  }
            t++;
        }
        // This short wait runs once after all rounds, delaying the coroutine's end by 0.1 seconds.
        yield return new WaitForSeconds(0.1f);

    }
    /// <summary>
    /// Plays ten short obstacle patterns, one for each case from 1 to 10, each exactly once in
    /// random order, all at z 54. After each pattern, one more random engel is placed at any x and
    /// the coroutine waits 0.3 seconds. All waits are fixed constants, so whatever the order, they
    /// total 11.8 seconds: 8.5 inside the cases, 3.0 after them and 0.3 at the end.
    /// </summary>
    public IEnumerator D4_KE7(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F, GameObject G, GameObject H, GameObject I, GameObject J, GameObject K)
    {
        int i = 0;
        int x = 0;
        // E and F are also spawned directly by some cases, so a pick from agac can duplicate them.
        // engel draws from the other five arguments, G through K.
        GameObject[] agac = new GameObject[2] { E, F };
        GameObject[] engel = new GameObject[5] { G, H, I, J, K };
        // Each pass swaps slot a with a random slot r from 0 to 9, going through temp. Swaps only
        // exchange entries, so a1 stays a permutation of 1 to 10 and the switch below meets every
        // case exactly once.
        int[] a1 = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        int[] temp = new int[10];
        for (int a = 0; a < 10; a++)
        {
            temp[a] = a1[a];
            int r = Random.Range(0, 10);
            a1[a] = a1[r];
            a1[r] = temp[a];
        }
        // Each case sets x before its first spawn, so this starting x never reaches a placed
        // object. z stays 54 for every spawn in the coroutine.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        if (zorluk == 2) { zorluk = 1.5f; }
        do
        {
            x = a1[i];
            switch (x)
            {
                case 1:
                    //AA Gap
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;

                case 2:
                    //EE Gap
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;
                case 3:
                    //Kolon, AA, Agac
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Engel AA
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    // The literal 4 converts to float, so the float overload of Random.Range
                    // applies and 4 itself can be drawn.
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //BB Agac
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.2f);
                    break;

                case 4:
                    //Duvar
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.2f);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //AA
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;

                case 5:
                    //Ağaç +Gap
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //BB + Kolon
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1.5f, 4);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //AA
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Ağaç + Engel
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;

                case 6:
                    //Gap + Ağaç
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(F, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(F, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Duvar
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Engel
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;

                case 7:
                    //Kolon
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //AA
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;

                case 8:
                    //Duvar
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Engel
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Kolon + Kolon
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;

                case 9:
                    //AA
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //BB+ A
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //AA duvar
                    pozisyon.x = Random.Range(-4, -0.5f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0.5f, 4);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);

                    break;

                case 10:
                    //Kolon
                    pozisyon.x = Random.Range(-4, -2.2f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.2f, 4);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    // pozisyon has not changed since the right-hand B, so this engel appears at
                    // that same x in [2.2, 4], 0.3 seconds later.
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    //Gap
                    pozisyon.x = Random.Range(-4, -2.2f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.2f, 4);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(0.3f);
                    break;
            }
            // Runs after whichever case was chosen: one extra engel at any x, followed by the 0.3
            // second pause counted in the total above.
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.3f);
            i++;
        } while (i < 10);
        yield return new WaitForSeconds(0.3f);
    }

    /// <summary>
    /// Runs the same wave as D2_KE4 with a wider difficulty spread. A is followed by a fixed 0.4
    /// seconds, then the gaps are 0.8 to 1.4 seconds for zorluk 1 or 0.1 to 0.3 seconds for zorluk
    /// 2. One round takes 2.8 to 4.6 seconds at zorluk 1 and 0.7 to 1.3 seconds at zorluk 2. Other
    /// zorluk values again skip the three conditional waits.
    /// </summary>
    public IEnumerator D2_KE4X(int kackere, int zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F)
    {
        GameObject[] engel = new GameObject[4] { C, D, E, F };
        int t = 0;
        while (t < kackere)
        {
            Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
            Quaternion rotasyon = Quaternion.identity;
            Instantiate(A, pozisyon, rotasyon);
            yield return new WaitForSeconds(0.4f);
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(C, pozisyon, rotasyon);
            if (zorluk == 1) { yield return new WaitForSeconds(Random.Range(0.8f, 1.4f)); }
            if (zorluk == 2) { yield return new WaitForSeconds(Random.Range(0.1f, 0.3f)); }
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(B, pozisyon, rotasyon);
            if (zorluk == 1) { yield return new WaitForSeconds(Random.Range(0.8f, 1.4f)); }
            if (zorluk == 2) { yield return new WaitForSeconds(Random.Range(0.1f, 0.3f)); }
            pozisyon.x = Random.Range(-4f, -1f);
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
            pozisyon.x = Random.Range(1f, 4f);
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
            if (zorluk == 1) { yield return new WaitForSeconds(Random.Range(0.8f, 1.4f)); }
            if (zorluk == 2) { yield return new WaitForSeconds(Random.Range(0.1f, 0.3f)); }
            t++;
        }
        yield return new WaitForSeconds(0.1f);

    }

    /// <summary>
    /// Uses the same shuffled ten-pattern sequence as D4_KE7, with two differences. Every pause is
    /// 2 - zorluk seconds. Side-by-side spawns split at x = 0, [-4, 0] and [0, 4], instead of
    /// leaving a central gap, so two objects in a row can land arbitrarily close together.
    /// </summary>
    public IEnumerator D4_KE7X(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F, GameObject G, GameObject H, GameObject I, GameObject J, GameObject K)
    {
        int i = 0;
        int x = 0;
        GameObject[] agac = new GameObject[2] { E, F };
        GameObject[] engel = new GameObject[5] { G, H, I, J, K };
        int[] a1 = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        int[] temp = new int[10];
        for (int a = 0; a < 10; a++)
        {
            temp[a] = a1[a];
            int r = Random.Range(0, 10);
            a1[a] = a1[r];
            a1[r] = temp[a];
        }
        // z stays 54 for every spawn. The starting x is replaced by each case before anything is
        // placed.
        Vector3 pozisyon = new Vector3(Random.Range(-4f, 4f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        // Without this remap, zorluk 2 would make every pause 0 seconds; as 1.8 each pause lasts
        // 0.2 seconds. zorluk 1 gives 1 second pauses, and any other value is used as given.
        if (zorluk == 2) { zorluk = 1.8f; }
        // Across all ten cases there are 29 pauses, plus 10 after the cases and a fixed 0.2 at the
        // end. That totals 39 × 1 + 0.2 = 39.2 seconds at zorluk 1 and 39 × 0.2 + 0.2 = 8.0
        // seconds at zorluk 2, in any order.
        do
        {
            x = a1[i];
            switch (x)
            {
                case 1:
                    //AA Gap
                    pozisyon.x = Random.Range(-4f, -1f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(1f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;

                case 2:
                    //EE Gap
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;
                case 3:
                    //Kolon, AA, Agac
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Engel AA
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //BB Agac
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk); ;
                    break;

                case 4:
                    //Duvar
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //AA
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;

                case 5:
                    //Ağaç +Gap
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(E, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //BB + Kolon
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //AA
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Ağaç + Engel
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(E, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;

                case 6:
                    //Gap + Ağaç
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(F, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(F, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Duvar
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Engel
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;

                case 7:
                    //Kolon
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Ağaç
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(agac[Random.Range(0, agac.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //AA
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;

                case 8:
                    //Duvar
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Engel
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Kolon + Kolon
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;

                case 9:
                    //AA
                    pozisyon.x = Random.Range(-4f, 4f);
                    Instantiate(A, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //BB+ A
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //AA duvar
                    pozisyon.x = Random.Range(-4f, 0f);
                    Instantiate(A, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(0f, 4f);
                    Instantiate(D, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);

                    break;

                case 10:
                    // The same three-band row as case 10 in D4_KE7, [-4, -2.2], [-2, 2] and [2.2,
                    // 4], with pauses scaled by zorluk.
                    pozisyon.x = Random.Range(-4, -2.2f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(D, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.2f, 4);
                    Instantiate(B, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    // pozisyon still holds the right-hand B's x, so this engel is placed at that
                    // same spot one pause later.
                    Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    //Gap
                    pozisyon.x = Random.Range(-4, -2.2f);
                    Instantiate(C, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(-2f, 2f);
                    Instantiate(B, pozisyon, rotasyon);
                    pozisyon.x = Random.Range(2.2f, 4);
                    Instantiate(C, pozisyon, rotasyon);
                    yield return new WaitForSeconds(2f - zorluk);
                    break;
            }
            // One extra engel at any x after every case, followed by a pause of 2 - zorluk
            // seconds.
            pozisyon.x = Random.Range(-4f, 4f);
            Instantiate(engel[Random.Range(0, engel.Length)], pozisyon, rotasyon);
            yield return new WaitForSeconds(2f - zorluk);
            i++;
        } while (i < 10);
        // This closing wait stays at 0.2 seconds whatever zorluk is.
        yield return new WaitForSeconds(0.2f);
    }

}
