/*
 * Shows belt purchase buttons whose state follows extras[0] on the GameMaster found by tag, and
 * passes purchase requests to the popscr popup. refres writes the gold and silver totals and, for
 * extras[0] from 0 to 3, swaps sprites, disables buttons and hides coin icons. refres runs in
 * Start and on each later OnEnable. buybelt maps ids 37 to 39 to a name, price and sprite, and
 * opens the popup with a flag saying whether toplamganimet covers the price.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_Advance_Belt : MonoBehaviour {
	private Button but1;
	private Button but2;
	private Button but3;
	private Button but4;
	private Image but1i;
	private Image but2i;
	private Image but3i;
	private Image but4i;
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject coin2;
	public GameObject coin3;
	public GameObject coin4;
	public Sprite[] butsprites;
	public Sprite[] belts;

	public popscr popcu;
	public Text gold;
	public Text silver;

	private bool init;

	public GameMaster annen;
	// Use this for initialization
	void Start () {
		// Unity calls OnEnable before Start, so init stays false on the first enable and refres is
		// skipped until components and annen are fetched.
		init = true;

		but1i = button1.GetComponent<Image> ();
		but2i = button2.GetComponent<Image> ();
		but3i = button3.GetComponent<Image> ();
		but4i = button4.GetComponent<Image> ();

		but1 = button1.GetComponent<Button> ();
		but2 = button2.GetComponent<Button> ();
		but3 = button3.GetComponent<Button> ();
		but4 = button4.GetComponent<Button> ();
		GameObject nye = GameObject.FindWithTag ("GameController");
		annen = nye.GetComponent<GameMaster> ();
		refres ();

		GameObject pop = GameObject.FindWithTag ("popup");
		popcu = pop.GetComponent<popscr> ();

	}
	void OnEnable(){
		if (init) {
			refres();		
		}

	}


	void refres(){
		gold.text = "" + annen.toplamganimet;
		silver.text = "" + annen.silver;
		// Example: when extras[0] is 2, buttons 1 to 3 are disabled, buttons 1 and 2 get
		// butsprites[1], button 3 gets butsprites[0], and coin2 and coin3 are hidden, while button
		// 4 is left as it was. Values outside 0 to 3 update only the totals.
		if (annen.extras [0] == 0) {
			but1i.sprite = butsprites [0];
			but1.interactable = false;
		}
		if (annen.extras [0] == 1) {
			but1i.sprite = butsprites [1];
			but2i.sprite = butsprites [0];
			but1.interactable = false;
			but2.interactable = false;
			coin2.SetActive(false);
		}
		if (annen.extras [0] == 2) {
			but1i.sprite = butsprites [1];
			but2i.sprite = butsprites [1];
			but3i.sprite = butsprites [0];
			but1.interactable = false;
			but2.interactable = false;
			but3.interactable = false;
			coin2.SetActive(false);
			coin3.SetActive(false);
		}
		if (annen.extras [0] == 3) {
			but1i.sprite = butsprites [1];
			but2i.sprite = butsprites [1];
			but3i.sprite = butsprites [1];
			but4i.sprite = butsprites [0];
			but1.interactable = false;
			but2.interactable = false;
			but3.interactable = false;
			but4.interactable = false;
			coin2.SetActive(false);
			coin3.SetActive(false);
			coin4.SetActive(false);
		}
	}

	public void buybelt(int namba){
		string[] skin = new string[3];
		if (ct.eng) {
			skin [0] = "Belt of the Lord";
			skin [1] = "Belt of the King";
			skin [2] = "Belt of the Emperor";
		} else {
			skin [0] = "Beyzade Kuşağı";
			skin [1] = "Hünkar Kuşağı";
			skin [2] = "İmparator Kuşağı";
		} 

		// Ids other than 37 to 39 do nothing. The prices are 3, 6 and 9, and the two ifs in each
		// case are complementary, so each id opens the popup exactly once.
		switch (namba){
		case 37:

			if (annen.toplamganimet >= 3){
				StartCoroutine(satisibaslat());
				popcu.buythis(skin[0],3,1,belts[0],true,37);

				
			}
			if (annen.toplamganimet < 3){
				popcu.buythis(skin[0],3,1,belts[0],false,37);
				
			}
			break;

		case 38:
			if (annen.toplamganimet >= 6){
				StartCoroutine(satisibaslat());
				popcu.buythis(skin[1],6,1,belts[1],true,38);
				
			}
			if (annen.toplamganimet < 6){
				popcu.buythis(skin[1],6,1,belts[1],false,38);
				
			}
			break;
		case 39:
			if (annen.toplamganimet >= 9){
				StartCoroutine(satisibaslat());
				popcu.buythis(skin[2],9,1,belts[2],true,39);
				
			}
			
			if (annen.toplamganimet < 9){
				popcu.buythis(skin[2],9,1,belts[2],false,39);
				
			}
			break;
		}
	}
	/// <summary>
	/// Waits 0.4 s, then until popcu.ekranda is false, and only then redraws with refres.
	/// </summary>
	IEnumerator satisibaslat(){
		yield return new WaitForSeconds (0.4f);
		Debug.Log ("wait until başladı");
		yield return new WaitUntil (()=>!popcu.ekranda);
		
		Debug.Log ("wait until bitti");
		refres ();
	}

}
