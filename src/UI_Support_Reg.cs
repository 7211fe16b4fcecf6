/*
 * Keeps a shop panel in step with the shared GameMaster state. It shows gold and silver, the
 * sprites of the five belt slots, how many belt slots are open, the stock of six supply kinds, and
 * how many of the 24 treasure kinds are held. Start finds the GameMaster and the popup by tag,
 * then refres redraws everything from that state, and later enables redraw again. Purchases spend
 * silver, save and redraw at once. Slot filling and treasure trading go through the popup and
 * redraw only after a coroutine sees the popup close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Support_Reg : MonoBehaviour
{
	public GameMaster annen;
	public Text gold;
	public Text silver;
	public Text silverlist;
	public Sprite[] imgs;
	public GameObject[] slots = new GameObject[5];
	public Image[] slotims = new Image[5];
	public Image anakemer;
	public Text anakemertxt;
	public Text[] amount = new Text[5];
	public popscr popcu;
	public Text trsramount;

	/// <summary>
	/// Set at the end of Start, because Unity calls OnEnable before Start on the first enable, when
	/// annen and popcu have not been looked up yet.
	/// </summary>
	private bool init;

	void Start()
	{
		GameObject gameControlleryine = GameObject.FindWithTag("GameController");
		annen = gameControlleryine.GetComponent<GameMaster>();

		GameObject popupcuyanii = GameObject.FindWithTag("popup");
		popcu = popupcuyanii.GetComponent<popscr>();

		init = true;
		refres();
	}

	void OnEnable()
	{
		if (init)
		{
			refres();
		}
	}

	public void refres()
	{
		gold.text = "" + annen.toplamganimet;
		silver.text = "" + annen.silver;
		silverlist.text = "" + annen.silver;

		for(int i = 0 ; i < 5; i++)
		{
			// An empty slot (-1) shows imgs[0], and an item id n shows imgs[n+5], since imgs[1] to
			// imgs[4] hold the belt pictures; e.g. id 2 shows imgs[7].
			if (annen.belt[i] == -1)
			{
				slotims[i].sprite = imgs[0];
			}
			if (annen.belt[i] != -1)
			{
				slotims[i].sprite = imgs[annen.belt[i]+5];
			}

		}

			// extras[0] is the belt tier from 0 to 3: it opens 1, 3, 4 or all 5 slots and picks
			// the belt sprite imgs[1] to imgs[4] and its title. Any other value leaves slots and
			// title as they were.
			switch(annen.extras[0])
			{
				case 0:
				slots[0].SetActive(true);
				slots[1].SetActive(false);
				slots[2].SetActive(false);
				slots[3].SetActive(false);
				slots[4].SetActive(false);

				anakemer.sprite = imgs[1] ; // nefer
				anakemertxt.text = ct.eng ? "Belt of The Soldier" : "Nefer Kuşağı";

				break ;

				case 1:
				slots[0].SetActive(true);
				slots[1].SetActive(true);
				slots[2].SetActive(true);
				slots[3].SetActive(false);
				slots[4].SetActive(false);

				anakemer.sprite = imgs[2] ;
				anakemertxt.text = ct.eng ? "Belt of The Lord" : "Beyzade Kuşağı";

				break ;

				case 2:
				slots[0].SetActive(true);
				slots[1].SetActive(true);
				slots[2].SetActive(true);
				slots[3].SetActive(true);
				slots[4].SetActive(false);

				anakemer.sprite = imgs[3] ;
				anakemertxt.text = ct.eng ? "Belt of The King" : "Hünkar Kuşağı";

				break ;

				case 3:
				slots[0].SetActive(true);
				slots[1].SetActive(true);
				slots[2].SetActive(true);
				slots[3].SetActive(true);
				slots[4].SetActive(true);

				anakemer.sprite = imgs[4] ;
				anakemertxt.text = ct.eng ? "Belt of The Emperor" : "İmparator Kuşağı";

				break ;


			}

			for (int i = 0 ; i < 6 ; i++)
			{
				amount[i].text = "" + annen.sup[i];
			}

    		// Counts treasure kinds with a positive count, not pieces: 3 of one kind and 1 of
    		// another gives 2.
    		int digersayi = 0;

            for (int k = 0 ; k < 24 ; k++)
            {
            	if (annen.trsr[k]>0)
            	{
            		digersayi +=1;
            	}
            }

            trsramount.text = ct.eng ?  digersayi + " items available to trade" : digersayi + " parça hazine satışa hazır";
			if (digersayi == 0 ) 
			{
				trsramount.text = ct.eng ? "No items available to trade" : "Satılabilecek hiç hazine yok";
			}


	}

	/// <summary>
	/// Case x is a supply kind with its own silver price (100, 60, 35, 60, 30, 60). A unit is added
	/// and the state saved only when silver covers the price. refres runs either way, so a refused
	/// purchase just redraws.
	/// </summary>
	public void buyone(int x)
	{
		switch(x)
		{
			case 0:
			if (annen.silver >= 100)
			{
				SoundManager.instance.PlayRndSFX(annen.buyCoin);
				annen.silver = annen.silver - 100;
				annen.sup[0] += 1;
				annen.Save();
			}
			break;

			case 1:

			if (annen.silver >= 60)
			{
				SoundManager.instance.PlayRndSFX(annen.buyCoin);
				annen.silver = annen.silver - 60;
				annen.sup[1] += 1;
				annen.Save();
			}

			break;

			case 2:

			if (annen.silver >= 35)
			{
				SoundManager.instance.PlayRndSFX(annen.buyCoin);
				annen.silver = annen.silver - 35;
				annen.sup[2] += 1;
				annen.Save();
			}

			break;

			case 3:

			if (annen.silver >= 60)
			{

				SoundManager.instance.PlayRndSFX(annen.buyCoin);
				annen.silver = annen.silver - 60;
				annen.sup[3] += 1;
				annen.Save();
			}

			break;

			case 4:

			if (annen.silver >= 30)
			{
				SoundManager.instance.PlayRndSFX(annen.buyCoin);
				annen.silver = annen.silver - 30;
				annen.sup[4] += 1;
				annen.Save();
			}

			break;

			case 5:

			if (annen.silver >= 60)
			{
				SoundManager.instance.PlayRndSFX(annen.buyCoin);
				annen.silver = annen.silver - 60;
				annen.sup[5] += 1;
				annen.Save();
			}

			break;			

		}

		refres();	

	}

	/// <summary>
	/// The popup opens only if at least one supply kind is in stock. The coroutine is started
	/// first, so the redraw waits for the popup to close.
	/// </summary>
	public void fillslot(int x)
	{
		bool giden1 = false;

		for (int i = 0 ; i < 6 ; i++)
		{
			if (annen.sup[i]!=0)
			{
				giden1 = true;
			}
		}

			if (giden1)
			{
			StartCoroutine(satisibaslat());

			popcu.fillaslot(x);

		    }

	}

	/// <summary>
	/// Started just before the popup call; the 0.3 s delay lets that call take effect before
	/// ekranda is polled, and refres runs once ekranda is false.
	/// </summary>
	IEnumerator satisibaslat()
	{
        yield return new WaitForSeconds(.3f);
        Debug.Log("wait until başladı");
       
        yield return new WaitUntil( ()=>popcu.ekranda == false);
        Debug.Log("wait until bitti");
        refres();
       
 
	}

	/// <summary>
	/// Plays a click, hands trading to the popup and redraws after the popup closes.
	/// </summary>
	public void treasureseller()
	{
		SoundManager.instance.PlayRndSFX(annen.click);
		popcu.tradetreasure();

		StartCoroutine(satisibaslat());

	}
}
