/*
 * Runs one scripted level. Start reads the stored level index, sets a score value on the game
 * controller, turns the sancak ground and colour choices into a material index and a light update,
 * spawns the starting terrain, and starts two coroutines. dalgalar first runs an optional intro
 * limited by the tutinki counter, then plays a fixed, timed list of waves through the sancak
 * helpers. Twice during those waves it raises nehirgel and then spawns a buyukler prefab. terra
 * spawns side sets in an endless loop and reacts to the nehirgel and winzonegel flags that
 * dalgalar raises. After the last wave, a winzone is spawned unless annen.oyunbitti is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level10 : MonoBehaviour
{
    /// <summary>
    /// Start fills this from the object tagged GameController, replacing any Inspector value.
    /// dalgalar reads ananinki, tutinki, kalanganimet and oyunbitti from it.
    /// </summary>
    public oyunkontrol annen;
    public sancak sancaktut;
    zemininit zeminkod;
    renkinit renkkod;
    int zkod;
    /// <summary>
    /// Both indices stay 0 when a selection matches no case.
    /// </summary>
    int rkod;
    //!!ZEMİN!!
    public scrollBG scrollBGtut;
    //!!GÜNEŞ!!
    public gunes gunestut;
    //!!stratejiler!!
    public GameObject[] dusmanlar;
    /// <summary>
    /// Direct indices reach engeller[4] and dusmanlar[3], so the arrays need at least five and four
    /// entries. buyukler needs two.
    /// </summary>
    public GameObject[] engeller;
    public GameObject[] ganimet;
    public GameObject[] buyukler;
    /// <summary>
    /// yanlar needs at least four entries, because terra draws indices 0 to 3 (the integer
    /// Random.Range excludes its upper bound).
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
    /// terra clears both flags at its start. dalgalar raises nehirgel twice, and winzonegel once at
    /// the end.
    /// </summary>
    bool winzonegel;
    bool nehirgel;
    void Start()
    {
        // A missing key gives 0. cl then indexes ananinki and tutinki.
        cl=PlayerPrefs.GetInt("cl");
        GameObject anneninkigameobjesi = GameObject.FindWithTag("GameController");
        annen = anneninkigameobjesi.GetComponent<oyunkontrol>();
        annen.skorkiyas = 1000;
        sancaktut = GetComponent<sancak>(); // sancak componenti alındı.
        zeminkod = sancaktut.zemininitsecimi;
        // For example, zemininit.cimensari gives zkod 2, so scrollBGtut.materyal[2] becomes the
        // ground material. kar needs materyal[7].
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
        scrollBGtut.rendeci.sharedMaterial=scrollBGtut.materyal[zkod]; //zemin materyali değiştirildi.
        renkkod = sancaktut.renkinitsecimi;
        // For example, renkinit.beyaz gives rkod 3, which is passed to rendupdate.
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

        Instantiate(Baslangic_terra);//terra yolunu başlatmak için instantiate ediyorum.
        // dalgalar stops at its first wait (1.2 s in the intro, or else 1 s) before terra runs its
        // first pass in the same frame.
        StartCoroutine(dalgalar());//dalgaları başlatmak için coroutine.
        StartCoroutine(terra());//terra için

    }

    IEnumerator terra()//Toprak üzerine başlayan kara buluntarını kontrol eder.
    {
        // Every side set spawns at z 54. Only x is re-rolled before each Instantiate.
        Vector3 pok = new Vector3(Random.Range(-10.0f, -6.0f), pozisyondeger.y, pozisyondeger.z);
        Quaternion rok = Quaternion.identity;
        bool normalgel = true;
        winzonegel = false;
        nehirgel = false;
        // Every pass waits at least once: normalgel is cleared only in the winzonegel branch,
        // which itself waits 0.2 s.
        while (true)
        {
            if (winzonegel == true)//bitiş dalgası geldiyse.
            {
                normalgel = false;
                GameObject tanim;
                // The same prefab is mirrored, at x -11 to -9 on the left and 9.5 to 13.5 on the
                // right, every 0.2 s.
                tanim = yanlar[Random.Range(0, 4)];//2 tane geniş setten üretiyoruz.
                pok.x = Random.Range(-11.0f, -9.0f);
                Instantiate(tanim, pok, rok);
                pok.x = Random.Range(9.5f, 13.5f);
                Instantiate(tanim, pok, rok);
                yield return new WaitForSeconds(0.2f);
            }
            if (nehirgel == true)
            {
                // A raise pauses normal sets for about 1.1 s: 0.2 s before a pair from indices 0
                // to 2, and 0.9 s after. The flag is then cleared, so the pass fires once per
                // raise.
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
            // Four sets per pass, two on each side. The last two share one prefab. Float overloads
            // give continuous x ranges, for example -13 to -11.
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
        // The intro runs only when ananinki[cl] is 0 and tutinki[cl] is above 0. Each run waits
        // 1.2 s and then lowers tutinki[cl] by one, so the intro is skipped once the count reaches
        // 0. Because it sits in the coroutine, that wait delays every later wave.
        if (annen.ananinki[cl]==0 && annen.tutinki[cl]>0)
        {
            annen.gamefromblack();
            Instantiate(annen.haberci);
            yield return new WaitForSeconds(1.2f);
            annen.tutinki[cl]--;
        }

        Vector3 pozisyon = new Vector3(Random.Range(-4.0f, 4.0f), 0, 54);
        Quaternion rotasyon = Quaternion.identity;
        yield return new WaitForSeconds(1);
        // Each SB call runs as soon as it is reached, and its return value sets how many seconds
        // pass before the next step.
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.5f);
        // dalgalar waits here until the nested sancak routine finishes, so waves never overlap.
        yield return StartCoroutine(sancaktut.D2_KE4(3,1,dusmanlar[0],dusmanlar[1],engeller[0],engeller[1],engeller[2],engeller[3]));
        yield return new WaitForSeconds(0.2f);
        // terra starts its river pass within 0.2 s. buyukler[0] follows 0.6 s after this line.
        nehirgel=true;//bir tane nehir üretildi
        yield return new WaitForSeconds(0.6f);//geri dönülmez biraz bekleniyor.
        Instantiate(buyukler[0]);
        yield return new WaitForSeconds(2);//nehir biriyor.
        // engeller[Random.Range(0, engeller.Length)] can pick any entry, so the array must not be
        // empty.
        yield return new WaitForSeconds(sancaktut.SB_A(1, dusmanlar[0], dusmanlar[0], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(sancaktut.D2_KE4(2,1,dusmanlar[0],dusmanlar[2],engeller[0],engeller[1],engeller[3],engeller[4]));
        yield return new WaitForSeconds(0.2f);
        pozisyon.x = 0;
        // Loot spawns only while kalanganimet is above 0. Without loot, the 0.2 s pause is skipped
        // as well.
        if (annen.kalanganimet>0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }
        yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[1], engeller[Random.Range(0, engeller.Length)]));//2 sağ 2 sol
        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(sancaktut.D2_KE4(4,1,dusmanlar[0],dusmanlar[2],engeller[0],engeller[1],engeller[4],engeller[2]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
        yield return new WaitForSeconds(0.2f);
        // The second raise comes long after the first river pass has cleared the flag, so it
        // triggers a new pass. buyukler[1] follows after 0.4 s.
        nehirgel=true;//bir tane nehir üretildi
        yield return new WaitForSeconds(0.4f);//geri dönülmez biraz bekleniyor.
        Instantiate(buyukler[1]);//zaten önde geliyor olur.
        yield return new WaitForSeconds(2);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(sancaktut.D2_KE4(2,1,dusmanlar[0],dusmanlar[0],engeller[0],engeller[1],engeller[2],engeller[3]));
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[0]));
        yield return new WaitForSeconds(0.2f);
        pozisyon.x = 0;
        if (annen.kalanganimet>0)
        {
            Instantiate(ganimet[0], pozisyon, rotasyon);
            yield return new WaitForSeconds(0.2f);
        }
        // Four rounds, each ending with a longer D2_KE4 call (first argument 6).
        for (int i = 0; i < 4; i++)
        {
            yield return StartCoroutine(sancaktut.D2_KE4(2,1,dusmanlar[0],dusmanlar[0],engeller[0],engeller[1],engeller[2],engeller[3]));
            yield return new WaitForSeconds(0.2f);
            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(0.2f);
            yield return StartCoroutine(sancaktut.D2_KE4(2,1,dusmanlar[0],dusmanlar[0],engeller[0],engeller[1],engeller[2],engeller[3]));
            yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[3], engeller[Random.Range(0, engeller.Length)]));
            yield return new WaitForSeconds(0.2f);
            yield return StartCoroutine(sancaktut.D2_KE4(6,1,dusmanlar[0],dusmanlar[0],engeller[0],engeller[1],engeller[2],engeller[3]));
        }
        // terra now places only edge pairs. winzone is spawned 0.2 s later, unless annen.oyunbitti
        // is true.
        winzonegel = true;
        yield return new WaitForSeconds(0.2f);
        if (annen.oyunbitti == false)
        {
            Instantiate(winzone);
        }
    }


}
