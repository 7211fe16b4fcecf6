/*
 * Runs one scripted level. Start reads the stored level index, sets a score value on the game
 * controller, turns the sancak ground and colour choices into a material index and a light update,
 * spawns the starting terrain, and starts two coroutines. dalgalar plays a fixed, timed list of
 * waves through the sancak helpers. terra spawns side sets in an endless loop. The two coroutines
 * share only the nehirgel and winzonegel flags: dalgalar raises them, and terra reacts on its next
 * pass. After the last wave, terra switches to paired edge sets, and a winzone is spawned unless
 * annen.oyunbitti is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level09 : MonoBehaviour
{
    /// <summary>
    /// Start fills this from the object tagged GameController, so any value set in the Inspector is
    /// replaced. dalgalar later reads kalanganimet and oyunbitti from it.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    /// <summary>
    /// zkod and rkod hold the array indices that Start derives from the sancak selections. A
    /// selection that matches no case leaves its index at 0.
    /// </summary>
    int zkod;
    int rkod;
    //!!ZEMİN!!
    public scrollBG scrollBGtut;
    //!!GÜNEŞ!!
    public gunes gunestut;
    //!!stratejiler!!
    public GameObject[] dusmanlar;
    /// <summary>
    /// dalgalar indexes engeller directly up to 6, so it needs at least seven entries. dusmanlar is
    /// indexed up to 2.
    /// </summary>
    public GameObject[] engeller;
    public GameObject[] ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// yanlar needs at least four entries, because terra picks indices 0 to 3 with the integer
    /// Random.Range, whose upper bound is exclusive.
    /// </summary>
    public GameObject[] yanlar;
    public GameObject Baslangic_terra;
    //bitiş!
    public GameObject winzone;
    //tut
    public int cl;

    //!!dünya!!

    private Vector3 pozisyondeger = new Vector3(-4, 0, 54);
    /// <summary>
    /// terra clears both flags when it starts. That happens before dalgalar can raise either one,
    /// because dalgalar's first flag write comes after more than a second of waits.
    /// </summary>
    bool winzonegel;
    bool nehirgel;
    void Start()
    {
        // A missing key gives 0. cl then indexes annen.ananinki, so it must lie inside that array.
        cl=PlayerPrefs.GetInt("cl");
        GameObject anneninkigameobjesi = GameObject.FindWithTag("GameController");
        annen = anneninkigameobjesi.GetComponent<oyunkontrol>();
        annen.skorkiyas = 750;
        // When this level's ananinki entry is 0, gamefromblack runs and a copy of haberci is
        // spawned before the ground and light are set.
        if(annen.ananinki[cl]==0){
            annen.gamefromblack();
            Instantiate(annen.haberci);
        }
        sancaktut = GetComponent<sancak>(); // sancak componenti alındı.
        zeminkod = sancaktut.zemininitsecimi;
        // Maps the ground choice to a material slot. For example, zemininit.kum gives zkod 5, so
        // materyal[5] is applied. materyal needs eight entries, because kar maps to 7.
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
        GameObject anneninki_zemin = GameObject.FindWithTag("zemin");
        scrollBGtut = anneninki_zemin.GetComponent<scrollBG>(); // scrollBG componenti alındı.
        // sharedMaterial swaps the renderer's material directly instead of making a per-renderer
        // copy.
        scrollBGtut.rendeci.sharedMaterial=scrollBGtut.materyal[zkod]; //zemin materyali değiştirildi.
        renkkod = sancaktut.renkinitsecimi;
        // The same kind of mapping for the light colour: kirmizi through kahve give 0 through 4,
        // and the result is passed to rendupdate.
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
        GameObject anneninki_gunes = GameObject.FindWithTag("isik");
        gunestut = anneninki_gunes.GetComponent<gunes>();
        gunestut.rendupdate(rkod);
        // dalgalar is started first but stops at its one-second wait, so terra runs its first pass
        // in this same frame.
        Instantiate(Baslangic_terra);//terra yolunu başlatmak için instantiate ediyorum.
        StartCoroutine(dalgalar());//dalgaları başlatmak için coroutine.
        StartCoroutine(terra());//terra için

    }

    IEnumerator terra()//Toprak üzerine başlayan kara buluntarını kontrol eder.
    {
        // pok keeps y and z from pozisyondeger, so every side set spawns at z 54. Only x is
        // re-rolled before each Instantiate.
        Vector3 pok = new Vector3(Random.Range(-10.0f, -6.0f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        // Every pass waits at least once: normalgel starts true and is cleared only in the
        // winzonegel branch, which itself waits 0.2 s.
        while (true)
        {
            if (winzonegel == true)//bitiş dalgası geldiyse.
            {
                normalgel = false;
                GameObject tanim;
                // One prefab is placed twice, at x -11 to -9 on the left and 9.5 to 13.5 on the
                // right.
                tanim = yanlar[Random.Range(0, 4)];//2 tane geniş setten üretiyoruz.
                pok.x = Random.Range(-11.0f, -9.0f);
                Instantiate(tanim, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(tanim, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            // This pass waits 0.2 s, places one prefab from indices 0 to 2 on both sides, then
            // holds 0.9 s. So no normal sets appear for about 1.1 s. Clearing nehirgel afterwards
            // makes it fire once per raise.
            if (nehirgel == true)
            {
                yield return new WaitForSeconds(0.2f);//o grup karadan sonra biraz bekliyoruz.
                GameObject tanimla;
                tanimla = yanlar[Random.Range(0, 3)];//yarım nehir gelir.
                pok.x = Random.Range(-11.0f, -7.0f);
                Instantiate(tanimla, pok, rok);
                pok.x = Random.Range(7.5f, 13.5f);
                Instantiate(tanimla, pok, rok);
                yield return new WaitForSeconds(0.9f);//onu rahat geçsin diye uzun bekletiyoruz.
                nehirgel = false;//nehir geldiyse artık gelmesine gerek kalmadı.
                normalgel = true;//yanlardan gelen setleri kullanıma alıyoruz.
            }
            // Places four sets every 0.2 s: x -10 to -6 and -13 to -11 on the left, 11 to 13 and 6
            // to 12 on the right. The last two reuse the same prefab. Mixed int and float
            // arguments select the float overload.
            if (normalgel == true)//bu if'e girilmesi diğerlerinide uyandırıyor.
            {
                GameObject tanim;
                pok.x = Random.Range(-10.0f, -6.0f);
                tanim = yanlar[Random.Range(0, 4)];//bir taraftan rastgele setlerden üretme
                Instantiate(tanim, pok, rok);
                pok.x = Random.Range(-13, -11.0f);
                tanim = yanlar[Random.Range(0, 4)];
                Instantiate(tanim, pok, rok);
                pok.x = Random.Range(11, 13.0f);
                tanim = yanlar[Random.Range(0, 4)];// diğer taraftan rastgele setlerden üretme
                Instantiate(tanim, pok, rok);
                pok.x = Random.Range(6, 12.0f);
                Instantiate(tanim, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    IEnumerator dalgalar()
    {
        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        yield return new WaitForSeconds(1);
        // yield return StartCoroutine suspends dalgalar until the nested sancak routine ends, so
        // waves do not overlap.
        yield return StartCoroutine(sancaktut.D2_KE4(2,1,dusmanlar[1],dusmanlar[2],engeller[0],engeller[1],engeller[2],engeller[3]));
        yield return new WaitForSeconds(0.2f);
        // terra picks this up after its current 0.2 s wait at most.
        nehirgel=true;//bir tane nehir üretildi
        yield return new WaitForSeconds(0.6f);//geri dönülmez biraz bekleniyor.
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2);
        // Each SB call runs as soon as it is reached, and its return value is how many seconds
        // pass before the next step. The engeller argument is a random element, so the array must
        // not be empty.
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[1], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));//onlar bastırılmaya geliyor.
        pozisyon.x = 2.5f;
        // Loot spawns only while kalanganimet is above 0. When it is 0, the 0.2 s pause is skipped
        // too, which makes the wave shorter.
        if (annen.kalanganimet>0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }
        yield return StartCoroutine(sancaktut.D2_KE4(3,2,dusmanlar[0],dusmanlar[1],engeller[0],engeller[1],engeller[4],engeller[5]));
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
        pozisyon.x = 2.5f;
        if (annen.kalanganimet>0)
        {
            yield return new WaitForSeconds(sancaktut.SB_G(dusmanlar[0],ganimet[0]));
        }
        // Three identical rounds of the same eight steps.
        for (int i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D2_KE4(4,2,dusmanlar[0],dusmanlar[1],engeller[0],engeller[1],engeller[4],engeller[6]));
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[1]));
            yield return new WaitForSeconds(sancaktut.SB_D1(1, dusmanlar[1], dusmanlar[2], engeller[Random.Range(0, engeller.Length)]));
            yield return StartCoroutine(sancaktut.D2_KE4(4,2,dusmanlar[0],dusmanlar[1],engeller[0],engeller[1],engeller[4],engeller[6]));
            yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[Random.Range(0, engeller.Length)], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(0.2f);
            yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[1]));
            yield return new WaitForSeconds(0.2f);
        }
        // From here on, terra places only edge pairs and never returns to normal sets.
        winzonegel = true;
        yield return new WaitForSeconds(0.6f);
        // winzone appears 0.6 s later, unless annen.oyunbitti is true by then.
        if (annen.oyunbitti == false)
        {
            Instantiate(winzone);
        }
    }


}
