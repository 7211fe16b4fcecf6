/*
 * Runs one scripted level of a scrolling game in Unity. Start reads an integer stored under the
 * PlayerPrefs key cl and finds the controller, ground and light objects by tag. It turns the enum
 * choices on the sibling sancak component into a ground material index and a light index, then
 * starts two coroutines that run side by side. dalgalar plays a fixed, timed script of obstacles,
 * enemies, pickups and large objects, and ends by placing the win zone. terra spawns side scenery
 * every tick, choosing its pattern from the flags winzonegel, nehirgel and normalgel, which
 * dalgalar raises as the script advances.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The inspector arrays must be at least this large for the indices used below: engeller 8, yanlar
/// 4, buyukler 4, dusmanlar 1 and ganimet 1; a shorter array throws IndexOutOfRangeException when
/// its spawn comes up.
/// </summary>
public class Level13 : MonoBehaviour {
   public oyunkontrol annen;
   public sancak sancaktut;
   private zemininit zeminkod;
   private renkinit renkkod;
   /// <summary>
   /// Index into scrollBGtut.materyal set in Start; it stays 0 if the ground enum holds a value no
   /// case matches.
   /// </summary>
   private int zkod;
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
   public int cl;
   /// <summary>
   /// Only y and z are used, so every scenery object spawns at z 54, while terra replaces x before
   /// each spawn.
   /// </summary>
   private Vector3 pozisyondeger = new Vector3(-4.0f, 0, 54.0f);
   /// <summary>
   /// Once dalgalar sets this near the end it is never cleared, so terra spawns the closing pair on
   /// every cycle from then on.
   /// </summary>
   private bool winzonegel;
   /// <summary>
   /// One-shot request: terra spawns a single pair, clears this flag and switches normal scenery
   /// back on.
   /// </summary>
   private bool nehirgel;
   public bool normalgel;
   public GameObject ozel13;
   public GameObject gerisayobj;
   public GameObject hizlandirici;
   /// <summary>
   /// Becomes true only when the scripted waves begin, after the speed-up.
   /// </summary>
   public bool baslat;

   void Start () {
      cl = PlayerPrefs.GetInt ("cl");
      GameObject goctr = GameObject.FindWithTag ("GameController");
      annen = goctr.GetComponent <oyunkontrol> ();
      annen.skorkiyas = 600;
      baslat = false;
      sancaktut = GetComponent <sancak> ();
      zeminkod = sancaktut.zemininitsecimi;
      // Maps the eight ground values to 0..7, so the order of scrollBGtut.materyal must follow
      // this mapping.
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
      GameObject go = GameObject.FindWithTag ("zemin");
      scrollBGtut = go.GetComponent <scrollBG> ();
      scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal [zkod];
      renkkod = sancaktut.renkinitsecimi;
      // Maps the five colour values to 0..4, which gunes.rendupdate receives as its argument.
      switch(renkkod) {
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
      GameObject goisik = GameObject.FindWithTag ("isik");
      gunestut = goisik.GetComponent <gunes> ();
      gunestut.rendupdate (rkod);
      Instantiate (Baslangic_terra);
      // Both coroutines start in the same frame and interleave; terra only reads the flags that
      // dalgalar writes.
      StartCoroutine (dalgalar ());
      StartCoroutine (terra ());
   }

   IEnumerator terra () {
      // The initial random x is always overwritten before any spawn.
      Vector3 pok = new Vector3 (Random.Range (-10.0f, -6.0f), pozisyondeger.y, pozisyondeger.z);
      Quaternion rok = Quaternion.identity;
      // normalgel is not reset here, so no normal scenery appears until dalgalar sets it.
      winzonegel = false;
      nehirgel = false;
      while (true) {
         // With only normalgel set, one pass takes 0.2 s (this wait plus the one at the end), so
         // about five passes and twenty side objects per second.
         yield return new WaitForSeconds (0.1f);
         // Random.Range with ints excludes the upper bound, so this picks yanlar 0 to 3 and places
         // one copy on each side: left x in -11..-9, right x in 9.5..13.5. Clearing normalgel
         // first means the normal block below is skipped in the same pass.
         if (winzonegel) {
            normalgel = false;
            GameObject goneyanal = yanlar [Random.Range (0, 4)];
            pok.x = Random.Range (-11.0f, -9.0f);
            Instantiate (goneyanal, pok, rok);
            pok.x = Random.Range (9.5f, 13.5f);
            Instantiate (goneyanal, pok, rok);
            yield return new WaitForSeconds (0.8f);
         }
         if (nehirgel) {
            // Picks only from yanlar 0 to 2 and uses wider gaps than the closing pair; after 0.8 s
            // it hands back to normal scenery.
            GameObject nehiryanal = yanlar [Random.Range (0, 3)];
            pok.x = Random.Range (-11.0f, -7.0f);
            Instantiate (nehiryanal, pok, rok);
            pok.x = Random.Range (7.5f, 13.5f);
            Instantiate (nehiryanal, pok, rok);
            yield return new WaitForSeconds (0.8f);
            nehirgel = false;
            normalgel = true;
         }
         if (normalgel) {
            pok.x = Random.Range (-10.0f, -6.0f);
            // The first object is picked on its own, and the remaining three share the second
            // pick, spread over x -13..-11, 6..9 and 9..12.
            GameObject goneyanal = yanlar [Random.Range (0, 4)];
            Instantiate (goneyanal, pok, rok);
            pok.x = Random.Range (-13.0f, -11.0f);
            goneyanal = yanlar [Random.Range (0, 4)];
            Instantiate (goneyanal, pok, rok);
            pok.x = Random.Range (6.0f, 9.0f);
            Instantiate (goneyanal, pok, rok);
            pok.x = Random.Range (9.0f, 12.0f);
            Instantiate (goneyanal, pok, rok);
            yield return new WaitForSeconds (0.1f);
         }
      }
   }

   IEnumerator dalgalar () {
      // The intro plays only when ananinki[cl] is 0 and tutinki[cl] is above 0; it fades in, turns
      // scenery on after 2.2 s and lowers tutinki[cl] by one after a further 3 s.
      if (annen.ananinki [cl] == 0 && annen.tutinki [cl] > 0) {
         annen.gamefromblack ();
         Instantiate (annen.haberci);
         yield return new WaitForSeconds (2.2f);
         normalgel = true;
         yield return new WaitForSeconds (3.0f);
         annen.tutinki [cl]--;
      }
      Vector3 pozisyon = new Vector3 (0, 0, 5);
      Quaternion rotasyon = Quaternion.identity;
      // Only y 0 and z 54 of this value matter, because each spawn below sets x first.
      pozisyon = new Vector3 (Random.Range (-4.0f, 4.0f), 0, 54.0f);
      Instantiate (ozel13);
      yield return new WaitForSeconds (3.0f);
      // The scroll speed rises 3 s after ozel13 appears, and the hizlandirici object is spawned at
      // the same moment.
      scrollBGtut.scrollhizi = 2.8f;
      Instantiate (hizlandirici);
      baslat = true;
      normalgel = true;
      // Yielding the started coroutine makes this script wait until that sancak pattern has
      // finished, so the steps run strictly in sequence.
      yield return StartCoroutine (sancaktut.D2_KE4X (6, 1, engeller [1], engeller [1], engeller [0], engeller [3], engeller [3], engeller [4]));
      pozisyon.x = -3;
      // The pickup and its extra 0.6 s wait happen only while kalanganimet is above 0, so a run
      // without it reaches later steps 0.6 s sooner.
      if (annen.kalanganimet > 0) {
         Instantiate (ganimet [0], pozisyon, rotasyon);
         yield return new WaitForSeconds (0.6f);
      }
      yield return StartCoroutine (sancaktut.D2_KE4X (6, 2, engeller [1], engeller [0], engeller [2], engeller [4], engeller [5], engeller [6]));
      yield return new WaitForSeconds (0.6f);
      yield return StartCoroutine (sancaktut.D4_KE7X (1.5f, dusmanlar [0], engeller [3], dusmanlar [0], engeller [0], engeller [0], engeller [1], engeller [2], engeller [3], engeller [4], engeller [5], engeller [6]));
      yield return new WaitForSeconds (1.0f);
      // terra reacts within 0.1 s, and buyukler[0] follows 0.3 s later at its prefab's own
      // position, since no position is passed.
      nehirgel = true;
      yield return new WaitForSeconds (0.3f);
      Instantiate (buyukler [0]);
      yield return new WaitForSeconds (0.8f);
      yield return StartCoroutine (sancaktut.D2_KE4X (6, 1, dusmanlar [0], engeller [0], engeller [3], engeller [4], engeller [5], engeller [6]));
      yield return new WaitForSeconds (0.2f);
      pozisyon.x = -1;
      yield return new WaitForSeconds (0.6f);
      Instantiate (buyukler [1], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      pozisyon.x = 2;
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      // SB_A returns a float used as the wait time: its spawns happen at once, then the script
      // pauses for the returned duration. The last argument is any element of engeller.
      yield return new WaitForSeconds (sancaktut.SB_A (2, engeller [1], engeller [1], engeller [Random.Range (0, engeller.Length)]));
      pozisyon.x = -1;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      pozisyon.x = 1;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.5f);
      yield return new WaitForSeconds (sancaktut.SB_A (2, dusmanlar [0], engeller [0], engeller [Random.Range (0, engeller.Length)]));
      yield return new WaitForSeconds (0.5f);
      pozisyon.x = 2;
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      yield return StartCoroutine (sancaktut.D2_KE4X (10, 2, engeller [1], engeller [0], engeller [2], engeller [4], engeller [5], engeller [7]));
      yield return new WaitForSeconds (0.8f);
      nehirgel = true;
      yield return new WaitForSeconds (0.3f);
      Instantiate (buyukler [0]);
      yield return new WaitForSeconds (1.2f);
      pozisyon.x = 2;
      Instantiate (buyukler [1], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      // SB_C's result is likewise used as the pause length.
      yield return new WaitForSeconds (sancaktut.SB_C (dusmanlar [0], engeller [1]));
      yield return new WaitForSeconds (0.3f);
      yield return StartCoroutine (sancaktut.D2_KE4X (3, 2, engeller [1], engeller [1], engeller [0], engeller [3], engeller [3], engeller [4]));
      pozisyon.x = 1;
      if (annen.kalanganimet > 0) {
         Instantiate (ganimet [0], pozisyon, rotasyon);
         yield return new WaitForSeconds (0.6f);
      }
      pozisyon.x = -1;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      yield return new WaitForSeconds (sancaktut.SB_A (2, dusmanlar [0], engeller [0], engeller [Random.Range (0, engeller.Length)]));
      yield return new WaitForSeconds (0.5f);
      pozisyon.x = 1;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.5f);
      pozisyon.x = -2;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.3f);
      pozisyon.x = -1;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.6f);
      pozisyon.x = 0;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.5f);
      yield return new WaitForSeconds (sancaktut.SB_A (2, dusmanlar [0], engeller [0], engeller [Random.Range (0, engeller.Length)]));
      yield return new WaitForSeconds (0.5f);
      pozisyon.x = 2;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.3f);
      pozisyon.x = 1;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.5f);
      pozisyon.x = 0;
      Instantiate (buyukler [3], pozisyon, rotasyon);
      // The two back-to-back waits add up to a 0.8 s pause.
      yield return new WaitForSeconds (0.5f);
      yield return new WaitForSeconds (0.3f);
      yield return StartCoroutine (sancaktut.D2_KE4X (8, 2, engeller [1], engeller [1], engeller [0], engeller [3], engeller [3], engeller [4]));
      pozisyon.x = 2;
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (1.0f);
      pozisyon.x = -2;
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (1.7f);
      pozisyon.x = 2;
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      pozisyon.x = 2;
      Instantiate (buyukler [2], pozisyon, rotasyon);
      yield return new WaitForSeconds (0.8f);
      yield return StartCoroutine (sancaktut.D4_KE7X (2.0f, dusmanlar [0], engeller [3], dusmanlar [0], engeller [0], engeller [0], engeller [1], engeller [2], engeller [3], engeller [4], engeller [5], engeller [6]));
      yield return new WaitForSeconds (1.0f);
      nehirgel = true;
      yield return new WaitForSeconds (0.3f);
      Instantiate (buyukler [0]);
      yield return new WaitForSeconds (0.8f);
      yield return StartCoroutine (sancaktut.D2_KE4X (6, 2, dusmanlar [0], engeller [0], engeller [3], engeller [4], engeller [5], engeller [6]));
      // From here terra switches to the closing pair for good and turns normal scenery off.
      winzonegel = true;
      yield return new WaitForSeconds (0.5f);
      // The win zone is placed only if oyunbitti is false at this moment; afterwards this
      // coroutine ends, while terra keeps spawning.
      if (!annen.oyunbitti) Instantiate (winzone);
   }
}
