/*
 * Drives one level: on start it applies the chosen ground and color settings from the sibling
 * sancak component, then runs two coroutines at once. dalgalar plays a fixed, timed script of
 * enemy, obstacle, loot and large-object spawns. terra loops forever, spawning side scenery from
 * yanlar in randomly chosen patterns. The two coroutines share only the nehirgel and winzonegel
 * flags: dalgalar sets them, and terra reads them to choose its spawn pattern (and clears nehirgel
 * itself).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level17 : MonoBehaviour
{

public oyunkontrol annen;
public sancak sancaktut;
private zemininit zeminkod;
private renkinit renkkod;
/// <summary>
/// Material index for scrollBG.materyal, 0 to 7, mapped from zeminkod in Start; stays 0 if no case
/// matches.
/// </summary>
private int zkod;
/// <summary>
/// Color index passed to gunes.rendupdate, 0 to 4, mapped from renkkod; stays 0 if no case matches.
/// </summary>
private int rkod;
public scrollBG scrollBGtut;
public gunes gunestut;
public GameObject[] dusmanlar;
public GameObject[] engeller;
public GameObject[] ganimet;
public GameObject[] buyukler;
public GameObject[] yanlar;
public GameObject Baslangic_terra;
public GameObject winzone;
/// <summary>
/// Index into annen.ananinki, loaded from the "cl" PlayerPrefs key.
/// </summary>
public int cl;
/// <summary>
/// Only y and z are used, as the spawn height and depth of every terra object; x is set before each
/// spawn.
/// </summary>
private Vector3 pozisyondeger = new Vector3(-4, 0, 54);
/// <summary>
/// Set by dalgalar near the end of the script; from then on terra spawns only one pair of side
/// objects every 0.2 s.
/// </summary>
private bool winzonegel;
/// <summary>
/// Set by dalgalar just before a buyukler object spawns; terra answers with one wider pair and then
/// clears it.
/// </summary>
private bool nehirgel;

  // Start is called before the first frame update
  void Start()
  {
    // A GameObject tagged GameController must exist, and ananinki must be long enough for this
    // index.
    cl=PlayerPrefs.GetInt("cl");
    GameObject win = GameObject.FindWithTag("GameController");
    annen=win.GetComponent<oyunkontrol>();
    annen.skorkiyas=1105;

    // A zero entry for this index makes the controller call gamefromblack and spawn its haberci
    // object.
    if (annen.ananinki[cl]==0){
      annen.gamefromblack();
      Instantiate(annen.haberci);
    }
    // The sancak component must be on this same GameObject; both the level settings and the wave
    // helpers used in dalgalar come from it.
    sancaktut=GetComponent<sancak>();
    zeminkod=sancaktut.zemininitsecimi;
    switch (zeminkod)
    {
     case zemininit.cimen:
     zkod=0;
     break;
     case zemininit.cimenaydin:
     zkod=1;
     break;
     case zemininit.cimensari:
     zkod=2;
     break;
     case zemininit.corak:
     zkod=3;
     break;
     case zemininit.kayalik:
     zkod=4;
     break;
     case zemininit.kum:
     zkod=5;
     break;
     case zemininit.camur:
     zkod=6;
     break;
     case zemininit.kar:
     zkod=7;
     break;
    }
    GameObject win2 = GameObject.FindWithTag("zemin");
    scrollBGtut=win2.GetComponent<scrollBG>();
    // Needs a GameObject tagged zemin whose materyal array has at least eight entries, because
    // zkod can be as high as 7.
    scrollBGtut.rendeci.sharedMaterial=scrollBGtut.materyal[zkod];
    renkkod=sancaktut.renkinitsecimi;
    switch (renkkod)
    {
     case renkinit.kirmizi:
     rkod=0;
     break;
     case renkinit.mavi:
     rkod=1;
     break;
     case renkinit.yesil:
     rkod=2;
     break;
     case renkinit.beyaz:
     rkod=3;
     break;
     case renkinit.kahve:
     rkod=4;
     break;
    }
    GameObject win3 = GameObject.FindWithTag("isik");
    gunestut=win3.GetComponent<gunes>();
    // Needs a GameObject tagged isik.
    gunestut.rendupdate(rkod);
    Instantiate(Baslangic_terra);
    // Both coroutines start in the same frame and then run side by side.
    StartCoroutine(dalgalar());
    StartCoroutine(terra());

  }

 /// <summary>
 /// Each pass through the loop ends in at least one wait, so an infinite loop never blocks the
 /// frame. Each side-object slot picks index 0, 1 or 2 of yanlar. The pattern spawns also use index
 /// 3 or 4, so yanlar needs five entries.
 /// </summary>
 IEnumerator terra(){
    Vector3 pok=new Vector3(Random.Range(-10f,-6f),pozisyondeger.y,pozisyondeger.z);
    Quaternion rok=Quaternion.identity;
    bool solorta=false;
    bool sagorta=false;
    bool normalgel=true;
    winzonegel=false;
    nehirgel=false;
    while (true)
    {
      // Random.Range with int arguments leaves out the upper bound, so loto is 0 to 99 and a side
      // pattern starts on 7 of 100 passes.
      int loto=Random.Range(0 ,100);
     if (loto < 7)
      {
        normalgel=false;
        // Gives 0 or 1, so exactly one of solorta or sagorta gets set.
        loto=Random.Range(0,2);
       if(loto==0){ solorta=true;}
       if(loto==1){ sagorta=true;}
      }
      // Ends with a wait of its own. Because normalgel is cleared here, the normal branch below
      // stays off from now on.
      if(winzonegel==true)
      {
        normalgel = false;
        GameObject yan4 = yanlar[Random.Range(0, 3)];
        pok.x=Random.Range(-11f, -9f);
        Instantiate(yan4,pok,rok);
        pok.x=Random.Range(9.5f, 13.5f);
        Instantiate(yan4,pok,rok);
        yield return new WaitForSeconds(0.2f);
      }
      if(nehirgel==true)
      {
        // Waits 1.1 s in total here; then it returns terra to the normal pattern.
        yield return new  WaitForSeconds(0.2f);
        GameObject yan4 = yanlar[Random.Range(0, 3)];
        pok.x=Random.Range(-11f, -7f);
        Instantiate(yan4,pok,rok);
        pok.x=Random.Range(7.5f, 13.5f);
        Instantiate(yan4,pok,rok);
        yield return new WaitForSeconds(0.9f);
        nehirgel = false;
        normalgel = true;
      }
      // Fills the right side (x 6 to 13) over four 0.2 s steps, and places one yanlar[3] or
      // yanlar[4] at x = -9 on the left.
      if(solorta==true&&nehirgel==false&&winzonegel==false)
      {
        GameObject yan4 = yanlar[Random.Range(0, 3)];
        pok.x = Random.Range(6f, 10f);
        Instantiate(yan4,pok,rok);
        pok.x = Random.Range(6f, 10f);
        Instantiate(yan4,pok,rok);
        pok.x = Random.Range(11f, 13f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4,pok,rok);
        yield return new WaitForSeconds(0.2f);
        pok.x=Random.Range(6f, 10f);
        Instantiate(yan4,pok,rok);
        pok.x=Random.Range(11f, 13f);
        // Sets x to -9, so the extra object below lands on the left side.
        pok.x=-9;
        if (nehirgel==false)
        {
           Instantiate(yanlar[Random.Range(3, 5)], pok, rok);
        }
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);
        yield return new WaitForSeconds(0.2f);

        pok.x = Random.Range(6f, 10f);
        Instantiate(yan4, pok, rok);
        pok.x = Random.Range(11f, 13f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);
        yield return new WaitForSeconds(0.2f);

        pok.x = Random.Range(6f, 10f);
        Instantiate(yan4, pok, rok);
        pok.x = Random.Range(11f, 13f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);

        yield return new WaitForSeconds(0.2f);
        solorta=false;
        normalgel = true;
      }

      // Mirror of the solorta pattern: it fills the left side (x -13 to -6) and puts the extra
      // object at x = 9.
      if(sagorta==true&&nehirgel==false&&winzonegel==false)
      {
        GameObject yan4 = yanlar[Random.Range(0, 3)];
        pok.x = Random.Range(-10f, -6f);
        Instantiate(yan4,pok,rok);

        pok.x = Random.Range(-10f, -6f);
        Instantiate(yan4,pok,rok);

        pok.x = Random.Range(-13f, -11f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);
        yield return new WaitForSeconds(0.2f);

        pok.x = Random.Range(-10f, -6f);
        Instantiate(yan4,pok,rok);

        pok.x=9;
        if (nehirgel==false)
        {
           Instantiate(yanlar[Random.Range(3, 5)], pok, rok);
        }
        pok.x = Random.Range(-13f, -11f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);
        yield return new WaitForSeconds(0.2f);

        pok.x = Random.Range(-10f, -6f);
        Instantiate(yan4, pok, rok);

        pok.x = Random.Range(-13f, -11f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);

        yield return new WaitForSeconds(0.2f);

        pok.x = Random.Range(-10f, -6f);
        Instantiate(yan4, pok, rok);
        pok.x = Random.Range(-13f, -11f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);

        yield return new WaitForSeconds(0.2f);

        sagorta=false;
        normalgel = true;
      }

      // Spawns two objects on each side, then waits 0.2 s. Each object sits at least 6 units from
      // the center.
      if(normalgel==true&&winzonegel==false)
      {
        pok.x=Random.Range(-10f,-6f);;
        GameObject yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4,pok,rok);

        pok.x=Random.Range(-13f,-11f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4, pok, rok);

        pok.x= Random.Range(11f,13f);
        yan4 = yanlar[Random.Range(0, 3)];
        Instantiate(yan4,pok,rok);

        pok.x = Random.Range(6f, 12f);
        Instantiate(yan4, pok, rok);

        yield return new WaitForSeconds(0.2f);
      }
    }
  }
  /// <summary>
  /// Timed level script. Each step waits for the previous one, either by yielding a sancak
  /// coroutine or by waiting the float a sancak SB_ method returns.
  /// </summary>
  IEnumerator dalgalar(){
    Vector3 pozisyon=new Vector3(Random.Range(-4f, 4f),0,54);
    Quaternion rotasyon=Quaternion.identity;
    // Uses the prefab's own position and rotation.
    Instantiate(buyukler[2]);
    yield return new WaitForSeconds(1f);
    yield return StartCoroutine(sancaktut.D2_KE4(3,1,dusmanlar[0],dusmanlar[2],engeller[0],engeller[1],engeller[2],engeller[3]));
    yield return new WaitForSeconds(sancaktut.SB_E_X(dusmanlar[2],dusmanlar[0],dusmanlar[1]));
    yield return StartCoroutine(sancaktut.D2_KE4(3,1,dusmanlar[0],dusmanlar[2],engeller[0],engeller[1],engeller[2],engeller[3]));
    yield return new WaitForSeconds(0.6f);
    pozisyon.x=-2;
    // Loot spawns only while the controller reports loot left.
    if(annen.kalanganimet>0)
    {
      Instantiate(ganimet[0],pozisyon,rotasyon);
      yield return new WaitForSeconds(0.6f);
    }
    yield return StartCoroutine(sancaktut.D2_KE4(4,1,dusmanlar[0],dusmanlar[2],engeller[0],engeller[1],engeller[2],engeller[3]));
    // Raised before each big object so terra can clear scenery around it.
    nehirgel=true;
    yield return new WaitForSeconds(0.8f);
    pozisyon.x=0;
    Instantiate(buyukler[0],pozisyon,rotasyon);
    yield return new WaitForSeconds(2f);
    yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0],dusmanlar[2],dusmanlar[1]));
    yield return new WaitForSeconds(0.5f);
    yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0],dusmanlar[2],dusmanlar[1]));
    yield return new WaitForSeconds(1f);
    pozisyon.x=-2;
    if(annen.kalanganimet>0)
    {
      Instantiate(ganimet[0],pozisyon,rotasyon);
      yield return new WaitForSeconds(0.6f);
    }
    yield return StartCoroutine(sancaktut.D4_KE7(2f,dusmanlar[0],dusmanlar[2],dusmanlar[3],dusmanlar[0],engeller[0],engeller[1],engeller[2],engeller[3],engeller[0],engeller[1],engeller[2]));
    nehirgel=true;
    yield return new WaitForSeconds(0.6f);
    pozisyon.x=3;
    Instantiate(buyukler[1],pozisyon,rotasyon);
    yield return new WaitForSeconds(2f);
    nehirgel=true;
    yield return new WaitForSeconds(0.8f);
    pozisyon.x=0;
    Instantiate(buyukler[0],pozisyon,rotasyon);
    yield return new WaitForSeconds(2f);
    yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0],dusmanlar[2],dusmanlar[1]));
    yield return new WaitForSeconds(0.5f);
    yield return new WaitForSeconds(sancaktut.SB_B_L(dusmanlar[0],dusmanlar[2],dusmanlar[1]));
    // Raised before the final enemy waves, so terra changes to the sparse pair pattern for the
    // rest of the level.
    winzonegel=true;
    yield return new WaitForSeconds(sancaktut.SB_F_2(1,dusmanlar[1],dusmanlar[1]));
    yield return StartCoroutine(sancaktut.D4_KE7(2f,dusmanlar[0],dusmanlar[2],dusmanlar[3],dusmanlar[0],engeller[0],engeller[1],engeller[2],engeller[3],engeller[0],engeller[1],engeller[2]));
    yield return new WaitForSeconds(1f);

    // The winzone spawns only if the controller has not marked the game as over.
    if(annen.oyunbitti==false){Instantiate(winzone);}
  }
}
