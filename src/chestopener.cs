/*
 * Rolls three treasure items when a chest is opened, records them in the save data, then plays a
 * timed reveal, and fades out and closes when asked. Start reads the scene name to choose between
 * two controller components. It rolls an item index from 0 to 23 for each box and sets the
 * matching texture and description. It then credits the items, lowers extras[1] by one, saves, and
 * only after that starts openchest. The same index selects both the texture in treasures and the
 * text from descriptor. closethis fades the screen to black, hides the chest objects, notifies the
 * scene's handler and destroys this object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class chestopener : MonoBehaviour {

	/// <summary>
	/// Objects toggled during the reveal and close; chestsummoner, backcanvas, cameraci, efekts, t1
	/// to t3 and but are the ones closer hides again.
	/// </summary>
	public GameObject chestsummoner, treasuresummoner, descriptionsummoner, backcanvas, cameraci, efekts;
	public Renderer Treasure1, Treasure2, Treasure3;
	/// <summary>
	/// Indexed directly by the rolled item number, so it needs 24 entries in the same order as the
	/// cases in descriptor.
	/// </summary>
	public Texture[] treasures = new Texture[24];
	public Text DesA, DesB, DesC;
	public GameObject t1, t2, t3, but, blackobj;
	private Image blackim;
	/// <summary>
	/// kutu1, kutu2 and kutu3 hold the item index rolled for each box, each from 0 to 23; ran is
	/// reused for all three rolls.
	/// </summary>
	private int ran, kutu1, kutu2, kutu3, altinlar, degerliler, gerisi;
	/// <summary>
	/// Only one of annen and annem is set, chosen in Start from acaba, and every later use checks
	/// acaba the same way to pick between them.
	/// </summary>
	private oyunkontrol annen;
	private GameMaster annem;
	private string acaba;

	// Use this for initialization
	void Start () {
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");

		// "egzersiz" reads oyunkontrol and any other scene reads GameMaster, so the GameController
		// object in each scene must carry the matching component.
		Scene sscene = SceneManager.GetActiveScene ();
		acaba = sscene.name;

		if (acaba == "egzersiz") {
			annen = gameControllerObject.GetComponent<oyunkontrol>();
		} else {
			annem = gameControllerObject.GetComponent<GameMaster>();
		}

		blackim = blackobj.GetComponent<Image> ();

		// Reseeds Unity's global generator from the system tick count, so the three rolls differ
		// between openings.
		Random.InitState (System.Environment.TickCount);
		ran = Random.Range (0, 1000);
		Debug.Log ("ilk random:" + ran);
		// First box, out of 0 to 999: below 500 gives altinsec (50%), 500 to 899 gives degerlisec
		// (40%), 900 and up gives gerisisec (10%); for example, ran 732 calls degerlisec.
		if (ran < 500) kutu1 = altinsec ();
		if (ran >= 500 && ran < 900)  kutu1 = degerlisec ();
		if (ran >= 900) kutu1 = gerisisec ();

		ran = Random.Range (0, 1000);
		Debug.Log ("ikinci random:" + ran);
		// The second box shifts the odds down: 10% altinsec, 50% degerlisec, 40% gerisisec.
		if (ran < 100) kutu2 = altinsec ();
		if (ran >= 100 && ran < 600) kutu2 = degerlisec ();
		if (ran >= 600) kutu2 = gerisisec ();

		ran = Random.Range (0, 1000);
		Debug.Log ("üçüncü random:" + ran);
		// The third box never calls altinsec: 5% degerlisec, 95% gerisisec; ran 49 still gives
		// degerlisec and 50 gives gerisisec.
		if (ran < 50) kutu3 = degerlisec ();
		if (ran >= 50) kutu3 = gerisisec ();

		// Writing through sharedMaterial sets the texture on the material the renderer shares, not
		// on a per-instance copy.
		Treasure1.sharedMaterial.mainTexture = treasures [kutu1];
		Treasure2.sharedMaterial.mainTexture = treasures [kutu2];
		Treasure3.sharedMaterial.mainTexture = treasures [kutu3];

		DesA.text = descriptor (kutu1);
		DesB.text = descriptor (kutu2);
		DesC.text = descriptor (kutu3);

	// The ct.eng texts are uppercased here to match the other table, which is already written in
	// capitals.
	if (ct.eng) {
			DesA.text = DesA.text.ToUpper ();
			DesB.text = DesB.text.ToUpper ();
			DesC.text = DesC.text.ToUpper ();
		}

		// Adds one count per box to trsr, so an index rolled by two boxes is incremented twice;
		// extras[1] goes down by one per opening before the save.
		if (acaba == "egzersiz") {
			annen.trsr [kutu1] += 1;
			annen.trsr [kutu2] += 1;
			annen.trsr [kutu3] += 1;
			annen.extras [1] -= 1;
			annen.Save ();

		} else {
			annem.trsr [kutu1] += 1;
			annem.trsr [kutu2] += 1;
			annem.trsr [kutu3] += 1;
			annem.extras [1] -= 1;
			annem.Save ();
		}
		// The save runs before the reveal starts, so the items are already recorded if the object
		// goes away mid-animation.
		StartCoroutine (openchest ());
	}

	public void closethis () {
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.click);
		} else {
			SoundManager.instance.PlayRndSFX (annem.click);
		}
		StartCoroutine (closer ());
	}

	IEnumerator closer () {
		blackobj.SetActive (true);
		// Fades the overlay in over about 0.1 s: t grows by ten times the unscaled frame time, so
		// at 60 fps it reaches 1 in about 6 frames.
		for (float t = 0; t<1; t += Time.unscaledDeltaTime * 10) {
			blackim.color = new Color (0, 0, 0, t);
			yield return null;
		}
		// The loop exits with t at or past 1 without drawing it, so full black is set here.
		blackim.color = new Color (0, 0, 0, 1);
		yield return new WaitForSeconds (0.2f);

		// Everything is hidden while the screen is fully black, so the switch is not seen.
		chestsummoner.SetActive (false);
		backcanvas.SetActive (false);
		cameraci.SetActive (false);
		efekts.SetActive (false);
		t1.SetActive (false);
		t2.SetActive (false);
		t3.SetActive (false);
		but.SetActive (false);

		// In "egzersiz" the close is reported to GameEndController on the object tagged
		// chestreturner, otherwise to the UI_Rank_Reg found under the object tagged popup.
		if (acaba == "egzersiz") {
			GameEndController gendortek = GameObject.FindGameObjectWithTag ("chestreturner").GetComponent<GameEndController> ();
			gendortek.chestopenedcall ();
		} else {
			UI_Rank_Reg rankdortek = GameObject.FindGameObjectWithTag ("popup").GetComponentInChildren<UI_Rank_Reg> ();
			rankdortek.chestopenedcall ();
		}

		// Fades out at one alpha unit per unscaled second, taking about 1 s.
		for (float t = 1; t>0; t -= Time.unscaledDeltaTime) {
			blackim.color = new Color (0, 0, 0, t);
			yield return null;
		}

		// Destroying the GameObject also stops any coroutine still running on it.
		yield return new WaitForSeconds (1f);
		Destroy (this.gameObject);

	}

	/// <summary>
	/// Timeline from start: the chest and a swish at 1 s, hitsoft at 1.6 s, clicks at 1.8, 2.0 and
	/// 2.2 s, and the creak with treasures and descriptions at 3.2 s. bigBonus plays at 3.9, 4.9
	/// and 5.9 s, t1 to t3 appear at 6.4 s, and but appears at 7.0 s. These waits use scaled time,
	/// unlike the fades in closer.
	/// </summary>
	IEnumerator openchest () {
		yield return new WaitForSeconds (1f);
		chestsummoner.SetActive (true);

		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.swish);
		} else {
			SoundManager.instance.PlayRndSFX (annem.swish);
		}

		yield return new WaitForSeconds (0.6f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.hitsoft);
		} else {
			SoundManager.instance.PlayRndSFX (annem.hitsoft);
		}

		yield return new WaitForSeconds (0.2f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.click);
		} else {
			SoundManager.instance.PlayRndSFX (annem.click);
		}

		yield return new WaitForSeconds (0.2f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.click);
		} else {
			SoundManager.instance.PlayRndSFX (annem.click);
		}

		yield return new WaitForSeconds (0.2f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.click);
		} else {
			SoundManager.instance.PlayRndSFX (annem.click);
		}

		yield return new WaitForSeconds (1f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayRndSFX (annen.creak);
		} else {
			SoundManager.instance.PlayRndSFX (annem.creak);
		}

		treasuresummoner.SetActive (true);
		descriptionsummoner.SetActive (true);
		yield return new WaitForSeconds (0.7f);

		if (acaba == "egzersiz") {
			SoundManager.instance.PlayStraight (annen.bigBonus);
		} else {
			SoundManager.instance.PlayStraight (annem.bigBonus);
		}

		yield return new WaitForSeconds (1f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayStraight (annen.bigBonus);
		} else {
			SoundManager.instance.PlayStraight (annem.bigBonus);
		}

		yield return new WaitForSeconds (1f);
		if (acaba == "egzersiz") {
			SoundManager.instance.PlayStraight (annen.bigBonus);
		} else {
			SoundManager.instance.PlayStraight (annem.bigBonus);
		}
		yield return new WaitForSeconds (0.5f);
		t1.SetActive (true);
		t2.SetActive (true);
		t3.SetActive (true);

		yield return new WaitForSeconds (0.6f);
		but.SetActive (true);
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so this rolls 1 to 6 evenly; each result
	/// maps to an index that descriptor prices in gold, and default is not reached.
	/// </summary>
	private int altinsec () {
		int act;
		switch (Random.Range(1,7)) {
		case 1:
			act = 1;
			break;
		case 2:
			act = 8;
			break;
		case 3:
			act = 9;
			break;
		case 4:
			act = 10;
			break;
		case 5:
			act = 20;
			break;
		case 6:
			act = 21;
			break;
		default:
			act = 1;
			break;
		}

		return act;
	}

	/// <summary>
	/// Rolls 1 to 9 evenly over nine indices that descriptor prices from 90 to 250 silver.
	/// </summary>
	private int degerlisec () {
		int act;
		switch (Random.Range(1,10)) {
		case 1:
			act = 7;
			break;
		case 2:
			act = 12;
			break;
		case 3:
			act = 13;
			break;
		case 4:
			act = 14;
			break;
		case 5:
			act = 17;
			break;
		case 6:
			act = 18;
			break;
		case 7:
			act = 19;
			break;
		case 8:
			act = 22;
			break;
		case 9:
			act = 23;
			break;
		default:
			act = 1;
			break;
		}
		return act;
	}

	/// <summary>
	/// Rolls 1 to 9 over the other nine indices, priced 10 to 80 silver; together the three pickers
	/// cover every index from 0 to 23 exactly once.
	/// </summary>
	private int gerisisec () {
		int act;
		switch (Random.Range(1,10)) {
		case 1:
			act = 0;
			break;
		case 2:
			act = 2;
			break;
		case 3:
			act = 3;
			break;
		case 4:
			act = 4;
			break;
		case 5:
			act = 5;
			break;
		case 6:
			act = 6;
			break;
		case 7:
			act = 11;
			break;
		case 8:
			act = 15;
			break;
		case 9:
			act = 16;
			break;
		default:
			act = 1;
			break;
		}
		return act;
	}

	/// <summary>
	/// Maps an item index to a two-line name and worth, using the table chosen by ct.eng; an index
	/// outside 0 to 23 falls through both switches and returns "problem".
	/// </summary>
	private string descriptor (int a) {
	
		if (ct.eng) {
			switch (a)
		{
		case 0:
			return "Silver Ring\nWorth: 10 Silver";
		case 1:
			return "Gold Ring\nWorth: 1 Gold";
		case 2:
			return "Amber Ring\nWorth: 15 Silver";
		case 3:
			return "Pearl Ring\nWorth: 20 Silver";
		case 4:
			return "Ring of Storm Stone\nWorth: 50 Silver";
		case 5:
			return "Moonstone Necklace\nWorth: 15 Silver";
		case 6:
			return "Emerald Necklace\nWorth: 60 Silver";
		case 7:
			return "Red Pearl Necklace\nWorth: 100 Silver";
		case 8:
			return "Gold Necklace\nWorth: 2 Gold";
		case 9:
			return "Royal Medallion\nWorth: 4 Gold";
		case 10:
			return "Imperial Medallion\nWorth: 6 Gold";
		case 11:
			return "Gem: Amethyst\nWorth: 80 Silver";
		case 12:
			return "Gem: Sapphire\nWorth: 90 Silver";
		case 13:
			return "Gem: Emerald\nWorth: 100 Silver";
		case 14:
			return "Gem: Ruby\nWorth: 140 Silver";
		case 15:
			return "Velvet Gloves\nWorth: 30 Silver";
		case 16:
			return "Silk Shirt\nWorth: 60 Silver";
		case 17:
			return "Hunter's Cape\nWorth: 90 Silver";
		case 18:
			return "Assassin's Cloak\nWorth: 120 Silver";
		case 19:
			return "Sword of the Red Sun\nWorth: 200 Silver";
		case 20:
			return "Hammer of the Stone King\nWorth: 3 Gold";
		case 21:
			return "Sword of the Star Light\nWorth: 5 Gold";
		case 22:
			return "Fiefdom Deed\nWorth: 250 Silver";
		case 23:
			return "Ceremonial Armor\nWorth: 200 Silver";
		default:
				break;
		}
		} else {
		switch (a) {
		case 0:
			return "GÜMÜŞ YÜZÜK\nEDERİ: 10 GÜMÜŞ";
		case 1:
			return "ALTıN YÜZÜK\nEDERİ: 1 ALTIN";
		case 2:
			return "KEHRİBAR YÜZÜK\nEDERİ: 15 GÜMÜŞ";
		case 3:
			return "İNCİLİ YÜZÜK\nEDERİ: 20 GÜMÜŞ";
		case 4:
			return "FIRTINA TAŞI\nEDERİ: 50 GÜMÜŞ";
		case 5:
			return "AY TAŞI KOLYESİ\nEDERİ: 15 GÜMÜŞ";
		case 6:
			return "ZÜMRÜT KOLYE\nEDERİ: 60 GÜMÜŞ";
		case 7:
			return "KIZIL İNCİLİ KOLYE\nEDERİ: 100 GÜMÜŞ";
		case 8:
			return "ALTIN KOLYE\nEDERİ: 2 ALTIN";
		case 9:
			return "KRALİYET MADALYONU\nEDERİ: 4 ALTIN";
		case 10:
			return "İMPARATORLUK MADALYONU\nEDERİ: 6 ALTIN";
		case 11:
			return "AMETİST\nEDERİ: 80 GÜMÜŞ";
		case 12:
			return "SAFİR\nEDERİ: 90 GÜMÜŞ";
		case 13:
			return "ZÜMRÜT\nEDERİ: 100 GÜMÜŞ";
		case 14:
			return "YAKUT\nEDERİ: 140 GÜMÜŞ";
		case 15:
			return "KADİFE ELDİVEN\nEDERİ: 30 GÜMÜŞ";
		case 16:
			return "İPEK GÖMLEK\nEDERİ: 60 GÜMÜŞ";
		case 17:
			return "AVCININ PELERİNİ\nEDERİ: 90 GÜMÜŞ";
		case 18:
			return "SUİKASTÇİNİN PELERİNİ\nEDERİ: 120 GÜMÜŞ";
		case 19:
			return "KIZIL GÜNEŞİN KILICI\nEDERİ: 200 GÜMÜŞ";
		case 20:
			return "TAŞ KRALIN ÇEKİCİ\nEDERİ: 3 ALTIN";
		case 21:
			return "YILDIZLARIN KILICI\nEDERİ: 5 ALTIN";
		case 22:
			return "TIMAR TAPUSU\nEDERİ: 250 GÜMÜŞ";
		case 23:
			return "TÖREN ZIRHI\nEDERİ: 200 GÜMÜŞ";
		default:
				break;
		}
		}
		return "problem";
	}
}
