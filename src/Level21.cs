/*
 * Spawns one level's prefabs over time in a scene that must hold objects tagged GameController,
 * zemin and isik. Start reads the saved cl index, sets skorkiyas on the shared oyunkontrol, and
 * turns the sancak component's ground and color choices into indices for the scrollBG material and
 * the gunes light. It then starts two coroutines that run side by side: dalgalar spawns a fixed
 * sequence of waves through sancak's helpers, and terra keeps spawning yanlar pieces. They share
 * only winzonegel, which dalgalar sets after its last wave so that terra switches to its closing
 * pieces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level21 : MonoBehaviour {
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

    annen.skorkiyas = 2175;

    // cl must be a valid index into ananinki. A zero entry runs the controller's gamefromblack and
    // spawns its haberci before the waves begin.
    if (annen.ananinki[cl] == 0) {
      annen.gamefromblack();
      Instantiate(annen.haberci);
    }

    sancaktut = GetComponent<sancak>();
    zeminkod = sancaktut.zemininitsecimi;

    // A zemininit value with no case leaves zkod at its default 0, so materyal[0] is used.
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

  IEnumerator terra() {
    Vector3 pok = new Vector3(0, pozisyondeger.y, 0);
    Quaternion rok = Quaternion.identity;
    winzonegel = false;
    // Seeds the strip with yanlar[4] at z 0 and yanlar[2] at z 43. Later random pieces also use z
    // 43, because pok keeps that value until the closing branch.
    GameObject yanal = yanlar[4];
    Instantiate(yanal, pok, rok);
    pok.z = 43;
    yanal = yanlar[2];
    Instantiate(yanal, pok, rok);

    while (true) {
      if (!winzonegel) {
        yield return new WaitForSeconds(2.3f);
        // Integer Range excludes 5, so this picks yanlar[0] to yanlar[4]. yanlar[5] is held back
        // for the closing pieces.
        yanal = yanlar[UnityEngine.Random.Range(0, 5)];
        Instantiate(yanal, pok, rok);
      }
      // The flag is checked right after the 2.3 second wait. A pass that was waiting when dalgalar
      // set the flag still spawns one random piece, then enters this branch in the same pass.
      if (winzonegel) {
        yield return new WaitForSeconds(1.5f);
        // Closing pairs of yanlar[5] go at z 54, one at x -11 to -9 and one at x 9.5 to 13.5,
        // every 2.3 seconds (1.5 plus 0.8).
        pok = new Vector3(0, pozisyondeger.y, 54);

        yanal = yanlar[5];
        pok.x = UnityEngine.Random.Range(-11f, -9f);
        Instantiate(yanal, pok, rok);
        pok.x = UnityEngine.Random.Range(9.5f, 13.5f);
        Instantiate(yanal, pok, rok);
        yield return new WaitForSeconds(0.8f);
      }
    }
  }

  /// <summary>
  /// Steps run strictly in order. Each sancak SB_ call returns the float used as the next wait, and
  /// the D4_KE7 and D2_KE4 coroutines are awaited to their end.
  /// </summary>
  IEnumerator dalgalar() {
    Instantiate(buyukler[0]);

    Vector3 pozisyon = new Vector3(UnityEngine.Random.Range(-4.0f, 4.0f), 0, 54);
    Quaternion rotasyon = Quaternion.identity;

    yield return new WaitForSeconds(1f);

    yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));

    pozisyon.x = 3f;
    if (annen.kalanganimet > 0) {
      Instantiate(ganimet, pozisyon, rotasyon);
    }
    yield return new WaitForSeconds(1.5f);
    yield return new WaitForSeconds(sancaktut.SB_E_R(2, dusmanlar[0], dusmanlar[2], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
    yield return new WaitForSeconds(sancaktut.SB_E_L(2, dusmanlar[0], dusmanlar[2], engeller[UnityEngine.Random.Range(0, engeller.Length)]));
    yield return new WaitForSeconds(1.2f);
    yield return new WaitForSeconds(sancaktut.SB_F_1(1, engeller[0], engeller[1]));

    yield return new WaitForSeconds(0.6f);

    yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0], dusmanlar[1], engeller[4]));

    yield return new WaitForSeconds(0.6f);

    yield return new WaitForSeconds(sancaktut.SB_F_2(1, engeller[0], engeller[3]));

    yield return new WaitForSeconds(1.2f);

    pozisyon.x = -2;

    if (annen.kalanganimet > 0) {
      Instantiate(ganimet, pozisyon, rotasyon);
      yield return new WaitForSeconds(0.6f);
    }

    yield return new WaitForSeconds(sancaktut.SB_C(dusmanlar[0], dusmanlar[2]));

    yield return new WaitForSeconds(1.2f);

    yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[3], dusmanlar[2], engeller[UnityEngine.Random.Range(0, engeller.Length)]));

    yield return new WaitForSeconds(1.2f);

    yield return StartCoroutine(sancaktut.D2_KE4(4, 1, dusmanlar[0], dusmanlar[2], engeller[0], engeller[1], engeller[2], engeller[3]));

    yield return new WaitForSeconds(1.2f);

    yield return new WaitForSeconds(sancaktut.SB_E_R(1, dusmanlar[0], dusmanlar[1], engeller[4]));

    yield return StartCoroutine(sancaktut.D4_KE7(1f, dusmanlar[0], dusmanlar[1], dusmanlar[2], dusmanlar[3], engeller[0], engeller[1], engeller[2], engeller[3], engeller[4], engeller[0], engeller[1]));

    // terra switches to its closing pieces as soon as this is set. winzone is created only if the
    // controller has not set oyunbitti.
    winzonegel = true;
    if (!annen.oyunbitti) { Instantiate(winzone); }
  }
}
