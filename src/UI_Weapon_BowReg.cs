/*
 * Runs the bow shop page for seven bows, drawing each UI_bow_self card from GameMaster.wpns.
 * wpns[0] holds the equipped bow index, and wpns[1..6] hold each bow's condition, with -1 meaning
 * not owned. refres draws bow 0, marks unowned bows for sale through shutoff, then lets
 * repairbutcont set the equip/buy and repair buttons. A card's main button goes through
 * buttonoperator to buying with gold or to equipping, and repairit charges silver. Buying and
 * repairing both open a popscr dialog and start satisibaslat, which waits for the popup to close,
 * equips the bow if gold changed, and redraws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Weapon_BowReg : MonoBehaviour
{
	public GameMaster annen;
	public GameObject[] bowobj;
	public popscr popcu;
	public Text gold;
	public Text silver;

	/// <summary>
	/// One UI_bow_self per bow, fetched from bowobj in Start, so bowobj must hold at least seven
	/// objects.
	/// </summary>
	private UI_bow_self[] bowscrpt = new UI_bow_self[7];

	/// <summary>
	/// Bow index chosen by the last sellit call; satisibaslat equips it once the payment shows up.
	/// </summary>
	private int evrenselint;

	/// <summary>
	/// firstsale[i] is true while bow i is unowned, so its main button buys instead of equipping.
	/// refres sets it again from wpns on each redraw.
	/// </summary>
	public bool[] firstsale = new bool[7];


	/// <summary>
	/// Lets OnEnable skip refres until Start has filled bowscrpt and found annen and popcu.
	/// </summary>
	private bool init;



	// Use this for initialization
	void Start()
	{
		init = true;
		
		evrenselint = 0;
		
		GameObject gameControlleryine = GameObject.FindWithTag("GameController");
		annen = gameControlleryine.GetComponent<GameMaster>();

		for (int i = 0 ; i < 7 ; i++)
		{
			bowscrpt[i] = bowobj[i].GetComponent<UI_bow_self>();
		}

		GameObject popupcuyanii = GameObject.FindWithTag("popup");
		popcu = popupcuyanii.GetComponent<popscr>();

		refres();
	}

	void OnEnable()
	{
		if (init)
		{
			refres();
		}

	}

	private void refres()
	{
		// Bow 0 is never bought or repaired. Its main button (butB) is greyed and disabled while
		// it is equipped (wpns[0] == 0), and offers Equip otherwise.
		Image elebak = bowscrpt[0].butB.GetComponent<Image>();

		//ilk bow , simple bow

		if (annen.wpns[0] == 0)
		{
			elebak.sprite = bowscrpt[0].imgs[0];
			bowobj[0].GetComponent<Image>().color = new Color(.5f, .5f, .5f, 1);
			bowscrpt[0].Coin.enabled = false ;
			bowscrpt[0].CoinTxt.text = string.Empty ;
			bowscrpt[0].butA.SetActive(false);
			bowscrpt[0].butBText.text = string.Empty; 

			Button benbasyanii = bowscrpt[0].butB.GetComponent<Button>();
			benbasyanii.interactable = false;

			benbasyanii = bowscrpt[0].butA.GetComponent<Button>();
			benbasyanii.interactable = false;

			if (ct.eng) { bowscrpt[0].description.text = ("Simple Bow\nCondition: Unbreakable");} else {bowscrpt[0].description.text = ("Bildiğin Yay\nDurumu: Kırılmaz");}
			
			bowscrpt[0].frame.sprite = bowscrpt[0].imgs[3]; 

		}
		else
		{
			bowobj[0].GetComponent<Image>().color = new Color(1, 1, 1, 1);

			Button benbasyanii = bowscrpt[0].butB.GetComponent<Button>();
			benbasyanii.interactable = true;

			elebak.sprite = bowscrpt[0].imgs[2];
			if (ct.eng) { bowscrpt[0].butBText.text = ("Equip");} else {bowscrpt[0].butBText.text = ("Kuşan");}
			bowscrpt[0].frame.sprite = bowscrpt[0].imgs[4]; 
			if (ct.eng) {bowscrpt[0].description.text = ("Simple Bow\nCondition: Unbreakable");} else {bowscrpt[0].description.text = ("Bildiğin Yay\nDurumu: Kırılmaz");}

		}


		// Runs before repairbutcont, so shutoff's coin price and blank repair button are set
		// first; repairbutcont then hides the coin only for owned bows.
		for (int i = 1 ; i < 7 ; i++)
		{
			if (annen.wpns[i] == -1)
			{
				shutoff(i);
			}
			else
			{
				// An owned bow clears firstsale, so after a purchase the same button equips it.
				firstsale[i] = false;
			}
		}


		for (int i = 1 ; i < 7 ; i++)
		{
		repairbutcont(i);
		}

		gold.text = "" + annen.toplamganimet;
		silver.text = "" + annen.silver;

	}

	private void repairbutcont(int x)
	{
			Image elebak = bowscrpt[x].butA.GetComponent<Image>();

			Button benbasyanii = bowscrpt[x].butA.GetComponent<Button>();

			if(annen.wpns[x] != -1)
		{
			bowscrpt[x].Coin.enabled = false ;
			bowscrpt[x].CoinTxt.text = string.Empty ;
		}

		//üstteki buton eğer satın alıcaksa buton a görevi görür
		Image benBak = bowscrpt[x].butB.GetComponent<Image>();

		Button benBakbutton = bowscrpt[x].butB.GetComponent<Button>();

		// The equipped bow gets a greyed card and a disabled butB. Any other bow gets an active
		// butB labelled Buy when unowned (-1) and Equip when owned.
		if (annen.wpns[0] == x)
		{
			bowobj[x].GetComponent<Image>().color = new Color(.5f, .5f, .5f, 1) ;

			benBak.sprite = bowscrpt[x].imgs[0];
			benBakbutton.interactable = false ;
			bowscrpt[x].butBText.text = string.Empty; 
			bowscrpt[x].frame.sprite = bowscrpt[x].imgs[3]; 
		}
		else
		{
			bowobj[x].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1) ;

			bowscrpt[x].frame.sprite = bowscrpt[x].imgs[4]; 
			benBak.sprite = bowscrpt[x].imgs[2];
			benBakbutton.interactable = true ;
			if (annen.wpns[x] == -1)
			{
				if (ct.eng) { bowscrpt[x].butBText.text = ("Buy");} else {bowscrpt[x].butBText.text = ("Satın Al");}
				
			}
			else
			if (ct.eng) { bowscrpt[x].butBText.text = ("Equip");} else {bowscrpt[x].butBText.text = ("Kuşan");}

		}

		// Bows 1, 3 and 5 can be repaired. At full condition (300 for bow 1, 100 for bows 3 and 5)
		// butA is hidden and disabled. From 0 up to below full it shows Repair and the current
		// condition, and at -1 it is hidden. Bows 2, 4 and 6 always get a blank butA. E.g. wpns[3]
		// = 40 shows "40/100" and enables Repair.
		switch(x)
		{

			case 1:
			// Fast Shooter
			if (annen.wpns[1] == 300)
			{
				elebak.sprite = bowscrpt[1].transparent;
				bowscrpt[1].butAText.text = string.Empty;
				benbasyanii.interactable = false;
				if (ct.eng) { bowscrpt[x].description.text = ("Fast Shooter\nCondition: 300/300");} else {bowscrpt[x].description.text = ("Yağlı Sadak\nDurumu: 300/300");}
				
				
			}


			if (annen.wpns[1] >= 0 && annen.wpns[1] < 300)
			{
				elebak.sprite = bowscrpt[x].imgs[2];
				if (ct.eng) { bowscrpt[1].butAText.text = ("Repair");} else {bowscrpt[1].butAText.text = ("Onar");}
				if (ct.eng) {bowscrpt[1].description.text = ("Fast Shooter\nCondition: " + annen.wpns[1] + "/300");} else {bowscrpt[1].description.text = ("Yağlı Sadak\nDurumu: " + annen.wpns[1] + "/300");}
				benbasyanii.interactable = true;

			}


			if (annen.wpns[1] == -1)
			{
				elebak.sprite = bowscrpt[1].transparent;
				bowscrpt[1].butAText.text = string.Empty;
				if (ct.eng) {bowscrpt[1].description.text = ("Fast Shooter\nCondition: 300/300");} else {bowscrpt[1].description.text = ("Yağlı Sadak\nDurumu: 300/300");}
				benbasyanii.interactable = false;

			}

			break ;

			case 2:
			// Greased Lightning repair

				bowscrpt[x].butAText.text = string.Empty;
				elebak.sprite = bowscrpt[x].transparent;

			break ;

			case 3:
			// Triple Shooter repair
			if (annen.wpns[3] == 100)
			{
				elebak.sprite = bowscrpt[x].transparent;
				bowscrpt[3].butAText.text = string.Empty;
				benbasyanii.interactable = false;
				if (ct.eng) { bowscrpt[3].description.text = ("Triple Shooter\nCondition: 100/100");} else {bowscrpt[3].description.text = ("Üçlü Yay\nDurumu: 100/100");}
				
			}


			if (annen.wpns[3] >= 0 && annen.wpns[3] < 100)
			{
				elebak.sprite = bowscrpt[3].imgs[2];
				if (ct.eng) { bowscrpt[3].butAText.text = ("Repair");} else {bowscrpt[3].butAText.text = ("Onar");}
				if (ct.eng) { bowscrpt[3].description.text = ("Triple Shooter\nCondition: " + annen.wpns[x] + "/100");} else {bowscrpt[3].description.text = ("Üçlü Yay\nDurumu: " + annen.wpns[x] + "/100");}
				benbasyanii.interactable = true;

			}

			if (annen.wpns[3] == -1)
			{
				elebak.sprite = bowscrpt[3].transparent;
				bowscrpt[3].butAText.text = string.Empty;
				if (ct.eng) { bowscrpt[3].description.text = ("Triple Shooter\nCondition: 100/100");} else {bowscrpt[3].description.text = ("Üçlü Yay\nDurumu: 100/100");}
				
				benbasyanii.interactable = false;

			}

			break ;

			case 4:
			// Trinity Bow repair

				bowscrpt[x].butAText.text = string.Empty;
				elebak.sprite = bowscrpt[x].transparent;

			break ;

			case 5:
			// Fiver Blaster repair
			if (annen.wpns[5] == 100)
			{
				elebak.sprite = bowscrpt[x].transparent;
				bowscrpt[x].butAText.text = string.Empty;

				if (ct.eng) { bowscrpt[x].description.text = ("Fiver Blaster\nCondition: 100/100");} else {bowscrpt[x].description.text = ("Beşli Yay\nDurumu: 100/100");}
				benbasyanii.interactable = false;
				
			}


			if (annen.wpns[5] >= 0 && annen.wpns[5] < 100)
			{
				elebak.sprite = bowscrpt[x].imgs[2];
				if (ct.eng) { bowscrpt[x].butAText.text = ("Repair");} else {bowscrpt[x].butAText.text = ("Onar");}
				if (ct.eng) { bowscrpt[x].description.text = ("Fiver Blaster\nCondition: " + annen.wpns[x] + "/100");} else {bowscrpt[x].description.text = ("Beşli Yay\nDurumu: " + annen.wpns[x] + "/100");}
				benbasyanii.interactable = true;

			}


			if (annen.wpns[5] == -1)
			{
				elebak.sprite = bowscrpt[5].transparent;
				bowscrpt[5].butAText.text = string.Empty;

				if (ct.eng) { bowscrpt[5].description.text = ("Fiver Blaster\nCondition: 100/100");} else {bowscrpt[5].description.text = ("Beşli Yay\nDurumu: 100/100");}
				benbasyanii.interactable = false;

			}

			break ;

			case 6:
			// Penta Doom repair

				bowscrpt[x].butAText.text = string.Empty;

				elebak.sprite = bowscrpt[x].transparent;

			break ;


		}

		
		 
	}

	/// <summary>
	/// Prepares the card of an unowned bow. The gold price, 2 for bows 1, 3 and 5 and 20 for bows
	/// 2, 4 and 6, goes in the coin label. The repair button is blanked and disabled, and firstsale
	/// is set so buttonoperator will buy.
	/// </summary>
	private void shutoff(int x)
	{
		int deger = 0;


		switch(x)
		{
			case 1:
			deger = 2;
			firstsale[x] = true;
			break;

			case 2:
			deger = 20;
			firstsale[x] = true;
			break ;


			case 3:
			deger = 2;
			firstsale[x] = true;
			break ;

			case 4:
			deger = 20;
			firstsale[x] = true;
			break ;


			case 5:
			deger = 2;
			firstsale[x] = true;
			break ;

			case 6:
			deger = 20;
			firstsale[x] = true;
			break ;

		}

		//buy satın alıcak
		Image elebak = bowscrpt[x].Coin.GetComponent<Image>();
		elebak.enabled = true;

		//alt element kapat
		Image elebakb = bowscrpt[x].butA.GetComponent<Image>();
		elebakb.sprite = bowscrpt[x].transparent;
		bowscrpt[x].butAText.text = string.Empty; 


		bowscrpt[x].CoinTxt.text = "" + deger ;

		Button benbasyanii = bowscrpt[x].butA.GetComponent<Button>();
		benbasyanii.interactable = false;


		benbasyanii = bowscrpt[x].butB.GetComponent<Button>();


	}



	/// <summary>
	/// Wired to a card's main button; firstsale decides whether a click buys or equips bow x.
	/// </summary>
	public void buttonoperator(int x)
	{
		if (firstsale[x] == true)
		{
			sellit(x);
		}
		else
		{
			equipit(x);
		}
	}

	/// <summary>
	/// Stores x in wpns[0], saves and redraws, so the old and new equipped cards swap states.
	/// </summary>
	public void equipit(int x)
	{


		 SoundManager.instance.PlayRndSFX(annen.click);
		annen.wpns[0] = x;
		annen.Save();
		refres();
	}

	/// <summary>
	/// Prices match shutoff. Renames this GameObject to the bow's title, which is passed to the
	/// popup as its label. Only when gold covers the price is the coroutine started and the popup
	/// opened with true. Otherwise the popup opens with false and no coroutine runs, so nothing is
	/// equipped afterwards.
	/// </summary>
	private void sellit(int x)
	{
		int para = 0;
		switch(x)
		{
			case 1:
			para = 2;
			if (ct.eng) {base.name = "Fast Shooter";} else {base.name = "Yağlı Sadak";}
			
			break;

			case 2:
			para = 20;
			if (ct.eng) {base.name = "Greased Lightning";} else {base.name = "Yıldırım Sadağı";}
			
			break ;


			case 3:
			para = 2;
			if (ct.eng) {base.name = "Triple Shooter";} else {base.name = "Üçlü Yay";}
			
			break ;

			case 4:
			para = 20;
			if (ct.eng) {base.name = "Trinity Bow";} else {base.name = "Üçer Döver";}
			
			break ;


			case 5:
			para = 2;
			if (ct.eng) {base.name = "Fiver Blaster";} else {base.name = "Beşli Yay";}
			
			break ;

			case 6:
			para = 20;
			if (ct.eng) {base.name = "Penta Doom";} else {base.name = "Beşi Bir Derde";}
			
			break ;

		}

		if (annen.toplamganimet >= para)
		{
			evrenselint = x;

			StartCoroutine(satisibaslat());

			popcu.buythis(this.name, para, 1, bowscrpt[x].imgs[1], true, 24+x);
		
		}

		if (annen.toplamganimet < para)
		{
			popcu.buythis(this.name, para, 1, bowscrpt[x].imgs[1], false, 24+x);

		}



	}

	/// <summary>
	/// Takes a change in gold across the popup as a finished purchase and then equips bow
	/// evrenselint. E.g. with 25 gold, buying bow 2 for 20 leaves 5, which differs, so bow 2 is
	/// equipped. When gold is unchanged it only redraws.
	/// </summary>
	private IEnumerator satisibaslat()
	{
        // Started just before the caller opens the popup; the delay lets that call take effect
        // before ekranda is polled.
        yield return new WaitForSeconds(.4f);
        Debug.Log("wait until başladı");

        int eskipara = annen.toplamganimet;
        int yenipara = -100;

            yield return new WaitUntil( ()=>popcu.ekranda == false);

        Debug.Log("wait until bitti");

  	  	popcu.ekranda = true;

  	  	yenipara = annen.toplamganimet;

  	  	if (eskipara != yenipara)
  	  	{
  	  		equipit(evrenselint);
  	  		Debug.Log("para değişti, o yüzden refreş oldu");

  	  	}
 
        refres();
	}



	/// <summary>
	/// The repair cost in silver is the missing condition: the maximum minus wpns[x], where the
	/// maximum is 300 for bow 1, 1000 for bows 2, 4 and 6, and 100 for bows 3 and 5. E.g. wpns[1] =
	/// 250 costs 50 silver. The popup gets type 2 instead of sellit's 1, and opens with true only
	/// when silver covers the cost.
	/// </summary>
	public void repairit(int x)
	{
		int paraninask = 0;



		switch(x)
		{
			case 1:
			if (ct.eng) {base.name = "Fast Shooter";} else {base.name = "Yağlı Sadak";}
			
			paraninask = 300-annen.wpns[x];

			break;

			case 2:
			if (ct.eng) {base.name = "Greased Lightning";} else {base.name = "Yıldırım Sadağı";}
			
			paraninask = 1000-annen.wpns[x];
			break ;

			case 3:
			if (ct.eng) {base.name = "Triple Shooter";} else {base.name = "Üçlü Yay";}
			
			paraninask = 100-annen.wpns[x];
			break ;

			case 4:
			if (ct.eng) {base.name = "Trinity Bow";} else {base.name = "Üçer Döver";}
			
			paraninask = 1000-annen.wpns[x];
			break ;

			case 5:
			if (ct.eng) {base.name = "Fiver Blaster";} else {base.name = "Beşli Yay";}
			
			paraninask = 100-annen.wpns[x];
			break ;

			case 6:
			if (ct.eng) {base.name = "Penta Doom";} else {base.name = "Beşi Bir Derde";}
			
			paraninask = 1000-annen.wpns[x];
			break ;

		}

		if (annen.silver >= paraninask)
		{
			StartCoroutine(satisibaslat());

			popcu.buythis(this.name, paraninask, 2, bowscrpt[x].imgs[1], true, 24+x);

		}

		if (annen.silver < paraninask)
		{
			popcu.buythis(this.name, paraninask, 2, bowscrpt[x].imgs[1], false, 24+x);
		}
	
	}



}
