/*
 * Sets up and runs one level. Start reads the saved "cl" value and links to the GameController's
 * oyunkontrol and the sancak component on this object. It turns sancak's ground and color choices
 * into indices for the background material and the light, then spawns the fixed scenery and starts
 * dalgalar. dalgalar plays a fixed script of sancak spawn calls twice and places the win zone at
 * the end. Start must run first, because dalgalar reads annen, cl and sancaktut, which Start
 * assigns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level44 : MonoBehaviour
{
    // normal kütüphaneler
    public oyunkontrol annen;
    public sancak sancaktut;

    // yeni parametreler
    private zemininit zeminkod;
    private renkinit renkkod;
    private int zkod;
    private int rkod;
    public scrollBG scrollBGtut;

    public gunes gunestut;

    // görsel parametreler
    public GameObject[] dusmanlar; // 0 araba, 1 ucansaucer, 2 motor, 3 minitren
    public GameObject[] engeller; // 0 agac1, 1 agac2, 2 kaya, 3 camur, 4 kars1, 5 kars2

    // diğer parametreler
    public GameObject ganimet;

    public GameObject yanlar;
    public GameObject buyuk;
    public GameObject Baslangic_terra;

    public GameObject winzone;

    public int cl;

    

    void Start() // uygulama ilk çalıştığında çalışsın - baslangıç sayılır
    {
        // PlayerPrefs.GetInt returns 0 when the key was never saved; cl then indexes
        // annen.ananinki and annen.tutinki in dalgalar.
        cl = PlayerPrefs.GetInt("cl");
        GameObject oyunKont = GameObject.FindWithTag("GameController");
        annen = oyunKont.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1410;

        // yeni componentler
        sancaktut = GetComponent<sancak>();

        // zemin settings
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground enum to a slot of scrollBG.materyal in declaration order, so kum gives
        // 5. A value with no case leaves zkod at 0. Since kar gives 7, materyal needs at least 8
        // entries.
        switch(zeminkod)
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

        GameObject zeninRD = GameObject.FindWithTag("zemin");
        scrollBGtut = zeninRD.GetComponent<scrollBG>();
        scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

        // renk settings
        renkkod = sancaktut.renkinitsecimi;
        // Same mapping for the light color: kirmizi through kahve become 0 to 4, which is then
        // passed to gunes.rendupdate.
        switch(renkkod)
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

        GameObject isigRD = GameObject.FindWithTag("isik");
        gunestut = isigRD.GetComponent<gunes>();
        gunestut.rendupdate(rkod);

        // extra görseller
        Instantiate(buyuk);
        Instantiate(yanlar);
        gunestut.geceisik();
        Instantiate(Baslangic_terra);

        // oyun akışı
        StartCoroutine(dalgalar());

    }


    // dalgalarMETOD
    IEnumerator dalgalar()
    {
        // seviyeye özel alan
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 00f, 54f);
        Quaternion rotasyon = Quaternion.identity;

        // The intro plays only when ananinki[cl] is 0 and tutinki[cl] is positive. It ends by
        // decrementing tutinki[cl], so once that count reaches 0 the 3 s intro is skipped.
        if(annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(3.0f);
            annen.tutinki[cl]--;
        }

        // Two passes of one script. Each SB_ call returns a float that becomes the wait before the
        // next step. Each D2_KE4 or D4_KE7 call is a nested coroutine that must finish before the
        // script goes on.
        for(int aa = 0; aa < 2; aa++) // oyunda gelen dalga sayısı
        {
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[2], engeller[1]));
            yield return StartCoroutine(sancaktut.D2_KE4(2, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3]));

            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[2], engeller[4]));
            // With int bounds, Random.Range excludes the upper bound, so any index from 0 to
            // engeller.Length - 1 can be picked.
            yield return new WaitForSeconds(sancaktut.SB_D1(2, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)])); // +2
            
            // Loot drops only on the first pass and only while annen.kalanganimet is positive. The
            // random x from pozisyon's declaration is overwritten: -2 here, 2 at the second drop.
            if (annen.kalanganimet > 0 && aa == 0)
            {
                pozisyon.x = -2.0f;
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(1.0f);
            }
            yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)])); // +1

            yield return StartCoroutine(sancaktut.D2_KE4(3, 2, dusmanlar[0], dusmanlar[1], engeller[0], engeller[4], engeller[2], engeller[5]));

            yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)])); // +1
            
            yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[2], engeller[1])); 
            yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)])); // +2

            
            if (annen.kalanganimet > 0 && aa == 0)
            {
                pozisyon.x = 2.0f;
                Instantiate(ganimet, pozisyon, rotasyon);
                yield return new WaitForSeconds(1.0f);
            }
            yield return StartCoroutine(sancaktut.D4_KE7(2f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[5], engeller[0])); // +4

        }
        // Reached only after both passes. The win zone is skipped if annen.oyunbitti is already
        // true.
        if (!annen.oyunbitti)
        {
            Instantiate(winzone);
        }
    }
}
