/*
 * Spawns one level's prefabs over time, using the objects tagged GameController, zemin and isik
 * that Start looks up. Start sets skorkiyas, turns the sancak component's ground and color choices
 * into a scrollBG material index and a gunes index, and starts two coroutines together. dalgalar
 * may first show the haberci intro, then runs this class's own D4_KE7X pattern spawner six times
 * with pickups in between, and finally sets winzonegel and creates winzone. terra fills side rows
 * at three depths, keeps one piece from each of two yanlar groups coming, and after winzonegel
 * switches to closing pieces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level22 : MonoBehaviour {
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
  private bool winzonegel;
  Vector3 pozisyondeger = new Vector3(-4, 0, 54);

  void Start() {
    cl = PlayerPrefs.GetInt("cl");
    GameObject gamecontrol = GameObject.FindWithTag("GameController");
    annen = gamecontrol.GetComponent<oyunkontrol>();

    annen.skorkiyas = 1720;

    sancaktut = GetComponent<sancak>();
    zeminkod = sancaktut.zemininitsecimi;

    // An unmatched zemininit value leaves zkod at 0, so materyal[0] is used.
    switch (zeminkod) {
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

    GameObject control = GameObject.FindWithTag("zemin");
    scrollBGtut = control.GetComponent<scrollBG>();
    scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

    renkkod = sancaktut.renkinitsecimi;

    // The five renkinit values become 0 to 4 for gunes.rendupdate. An unmatched value leaves rkod
    // at 0.
    switch (renkkod) {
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

    GameObject control1 = GameObject.FindWithTag("isik");
    gunestut = control1.GetComponent<gunes>();
    gunestut.rendupdate(rkod);

    StartCoroutine(dalgalar());
    StartCoroutine(terra());
  }

  /// <summary>
  /// Uses yanlar[0] to yanlar[6]. Entries 0 to 2 and 3 to 5 are the two groups drawn from during
  /// play, and entry 6 is the closing piece.
  /// </summary>
  IEnumerator terra() {
    Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
    Quaternion rok = Quaternion.identity;
    winzonegel = false;
    // Prefills pieces at z 0, 27 and 54, one from each group at each depth, before any timed
    // spawn.
    Instantiate(yanlar[0], pok, rok);
    Instantiate(yanlar[3], pok, rok);
    pok.z = 27;
    Instantiate(yanlar[1], pok, rok);
    Instantiate(yanlar[4], pok, rok);
    pok.z = 54;
    Instantiate(yanlar[2], pok, rok);
    Instantiate(yanlar[5], pok, rok);

    yield return new WaitForSeconds(1.5f);

    while (true) {
      if (!winzonegel) {
        pok.z = 54;
        // Integer Range excludes its upper bound, so the first pick is yanlar[0] to yanlar[2] and
        // the second is yanlar[3] to yanlar[5]. A pair is placed at x 0, z 54 every 1.5 seconds.
        GameObject yanal = yanlar[UnityEngine.Random.Range(0, 3)];
        Instantiate(yanal, pok, rok);
        yanal = yanlar[UnityEngine.Random.Range(3, 6)];
        Instantiate(yanal, pok, rok);

        yield return new WaitForSeconds(1.5f);
      }
      // The flag is checked right after the 1.5 second wait, so the pass during which dalgalar
      // sets it goes straight to the closing branch.
      if (winzonegel) {
        yield return new WaitForSeconds(2f);
        // Closing pairs of yanlar[6] go one at x -11 to -9 and one at x 9.5 to 13.5, with pok.z
        // still 54, every 2.8 seconds (2 plus 0.8).
        GameObject yanal = yanlar[6];
        pok.x = UnityEngine.Random.Range(-11f, -9f);
        Instantiate(yanal, pok, rok);
        pok.x = UnityEngine.Random.Range(9.5f, 13.5f);
        Instantiate(yanal, pok, rok);
        yield return new WaitForSeconds(0.8f);
      }
    }
  }

  /// <summary>
  /// Each D4_KE7X call is awaited to its end before the next wait starts.
  /// </summary>
  IEnumerator dalgalar() {
    Instantiate(buyukler[0]);

    // The intro plays only while ananinki[cl] is zero and tutinki[cl] is still positive.
    // tutinki[cl] drops by one after the 2.5 second wait, so a value of 2 becomes 1 after one
    // showing.
    if (annen.ananinki[cl] == 0 && annen.tutinki[cl] > 0) {
      annen.gamefromblack();
      Instantiate(annen.haberci);
      yield return new WaitForSeconds(2.5f);
      annen.tutinki[cl]--;
    }

    Vector3 pozisyon = new Vector3(UnityEngine.Random.Range(-4.0f, 4.0f), 0, 54);
    Quaternion rotasyon = Quaternion.identity;

    yield return new WaitForSeconds(1f);
    // This extra 2.5 seconds depends only on ananinki[cl]. It still applies once tutinki[cl] has
    // run out and no intro was shown.
    if (annen.ananinki[cl] == 0) { yield return new WaitForSeconds(2.5f); }


    // At zorluk 2.7, rows inside D4_KE7X are about 0.3 seconds apart. Each call lasts about 13.7
    // seconds whatever order its patterns take.
    yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

    yield return new WaitForSeconds(1f);
    yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

    // ganimet goes at x 3 here and at x -2 after the fourth run, each time only while kalanganimet
    // is above zero.
    pozisyon.x = 3f;
    if (annen.kalanganimet > 0) {
      Instantiate(ganimet, pozisyon, rotasyon);
    }
    yield return new WaitForSeconds(0.8f);
    yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

    yield return new WaitForSeconds(1f);
    yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

    pozisyon.x = -2;

    if (annen.kalanganimet > 0) {
      Instantiate(ganimet, pozisyon, rotasyon);
    }
    yield return new WaitForSeconds(0.8f);
    yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

    yield return new WaitForSeconds(1f);
    yield return StartCoroutine(D4_KE7X(2.7f, dusmanlar[0], dusmanlar[1], dusmanlar[0], dusmanlar[1], engeller[0], engeller[1], engeller[2], engeller[3], engeller[0], engeller[1], engeller[2]));

    // terra switches to closing pieces at once, two seconds before winzone appears. winzone is
    // skipped if the controller has set oyunbitti.
    winzonegel = true;
    yield return new WaitForSeconds(2f);
    if (!annen.oyunbitti) { Instantiate(winzone); }
  }

  /// <summary>
  /// Plays all ten patterns of the switch once each, in random order, at z 54. Pieces go in a left
  /// lane (x -4 to -2.4) and a right lane (x 2.4 to 4), with 3 minus zorluk seconds between rows. A
  /// to F are placed directly, E and F also form agac, and G to K form engel.
  /// </summary>
  public IEnumerator D4_KE7X(float zorluk, GameObject A, GameObject B, GameObject C, GameObject D, GameObject E, GameObject F, GameObject G, GameObject H, GameObject I, GameObject J, GameObject K) {
    int i = 0;
    int x = 0;
    // agac and engel slots are picked with equal chance, so a prefab passed twice is weighted up.
    // With the calls in dalgalar, engel holds engeller[2] twice, so it comes up two times in five.
    GameObject[] agac = { E, F };
    GameObject[] engel = { G, H, I, J, K };
    // Swaps each slot with a slot picked anywhere in the array, so a1 always stays a permutation
    // of 1 to 10 and no pattern is repeated or skipped. temp only holds the value being moved.
    int[] a1 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
    int[] temp = new int[10];
    for (int a = 0; a < 10; a++) {
      temp[a] = a1[a];
      int y = UnityEngine.Random.Range(0, 10);
      a1[a] = a1[y];
      a1[y] = temp[a];
    }
    Vector3 pozisyon = new Vector3(UnityEngine.Random.Range(-4.0f, 4.0f), 0, 54);
    Quaternion rotasyon = Quaternion.identity;

    // Only an exact 2 is changed, to 1.5, giving a 1.5 second gap instead of 1. A zorluk of 2.7 is
    // kept and gives about 0.3.
    if (zorluk == 2f) {
      zorluk = 1.5f;
    }

    do {
      x = a1[i];
      switch (x) {
        case 1:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(A, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 2:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(E, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(E, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 3:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(C, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(agac[UnityEngine.Random.Range(0, agac.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(engel[UnityEngine.Random.Range(0, engel.Length)], pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(A, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(agac[UnityEngine.Random.Range(0, agac.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 4:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(D, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(agac[UnityEngine.Random.Range(0, agac.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(A, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(agac[UnityEngine.Random.Range(0, agac.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 5:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(E, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(E, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(C, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(A, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(E, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(engel[UnityEngine.Random.Range(0, engel.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 6:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(F, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(F, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(D, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(engel[UnityEngine.Random.Range(0, engel.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(agac[UnityEngine.Random.Range(0, agac.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 7:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(C, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(D, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(agac[UnityEngine.Random.Range(0, agac.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(B, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 8:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(D, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(D, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(engel[UnityEngine.Random.Range(0, engel.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(C, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(C, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 9:
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(A, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(C, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = UnityEngine.Random.Range(-4f, -2.4f);
        Instantiate(A, pozisyon, rotasyon);
        pozisyon.x = UnityEngine.Random.Range(2.4f, 4f);
        Instantiate(D, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
        case 10:
        // This pattern uses fixed x values: -3 and -2.4 on the left, 2.4 on the right.
        pozisyon.x = -3;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = -2.4f;
        Instantiate(D, pozisyon, rotasyon);
        pozisyon.x = 2.4f;
        Instantiate(B, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        // pozisyon.x is still 2.4 from the row above, so this engel piece lands in the right lane.
        Instantiate(engel[UnityEngine.Random.Range(0, engel.Length)], pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        pozisyon.x = -3;
        Instantiate(C, pozisyon, rotasyon);
        pozisyon.x = -2.4f;
        Instantiate(B, pozisyon, rotasyon);
        pozisyon.x = 2.4f;
        Instantiate(C, pozisyon, rotasyon);
        yield return new WaitForSeconds(3f - zorluk);
        break;
      }
      // At zorluk 2.7, patterns 1 and 2 have one row, patterns 4, 5 and 6 have four, and the rest
      // have three, 29 rows in all. That gives 29 times 0.3, plus ten of these 0.3 waits, plus the
      // final 2, for about 13.7 seconds per call.
      yield return new WaitForSeconds(0.3f);
      i++;
    } while (i < 10);
    // Two more seconds pass after the last pattern before the caller continues.
    yield return new WaitForSeconds(2f);
  }

}
