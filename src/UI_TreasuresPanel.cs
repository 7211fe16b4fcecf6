/*
 * Lists the 24 treasure kinds held in GameMaster.trsr and sells them one piece at a time. refres
 * writes each count and shows a kind's panel only while its count is positive. sellit removes one
 * piece, credits silver or gold by kind and saves. It then redraws both this panel and the support
 * panel linked through yuaysapobj, whose totals also change.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_TreasuresPanel : MonoBehaviour
{
	public GameMaster annen;
	public GameObject[] pnl = new GameObject[24]; 
	public Text[] amnt = new Text[24];
	public Text gold;
	public Text silver;

	public GameObject yuaysapobj;
	private UI_Support_Reg yuaysap;
	/// <summary>
	/// Set after the first refres so OnEnable redraws only once Start has found annen and yuaysap.
	/// </summary>
	private bool initialized;

	void Start()
	{
    GameObject gameControlleryine = GameObject.FindWithTag("GameController");
    annen = gameControlleryine.GetComponent<GameMaster>();
    yuaysap = yuaysapobj.GetComponent<UI_Support_Reg>();

    refres();

    initialized = true;
	}

	void OnEnable()
	{
		if (initialized)
		{
			refres();
		}

	}

	void refres()
	{
	int i = 0;
    gold.text = "" + annen.toplamganimet;
    silver.text = "" + annen.silver;

    for ( i = 0 ; i < 24 ; i++)
    {
    	amnt[i].text = ""+annen.trsr[i];

    }

    for ( i = 0 ; i < 24 ; i++ )
    {
    	if (annen.trsr[i] > 0)
    	{
    		pnl[i].SetActive(true);
    	}
    	else
    	{
    		pnl[i].SetActive(false);
    	}
    }

	}

	/// <summary>
	/// When the count is already zero nothing is removed or credited, but the coin sound, Save and
	/// both redraws still run. Kinds 1, 8, 9, 10, 20 and 21 pay gold (toplamganimet), and the rest
	/// pay silver. E.g. selling kind 19 with count 2 leaves 1 and adds 100 silver.
	/// </summary>
	public void sellit(int indx)
	{
		SoundManager.instance.PlayRndSFX(annen.buyCoin);

		if (annen.trsr[indx]>0)
		{
			annen.trsr[indx] -= 1;

			switch(indx)
			{
				
				case 0:
				annen.silver += 5;
				break;

				case 1:
				annen.toplamganimet += 1;
				break;

				case 2:
				annen.silver += 7;
				break;

				case 3:
				annen.silver += 10;
				break;

				case 4:
				annen.silver += 25;
				break;

				case 5:
				annen.silver += 7;
				break;

				case 6:
				annen.silver += 30;
				break;

				case 7:
				annen.silver += 50;
				break;

				case 8:
				annen.toplamganimet += 2;
				break;

				case 9:
				annen.toplamganimet += 4;
				break;

				case 10:
				annen.toplamganimet += 6;
				break;

				case 11:
				annen.silver += 40;
				break;

				case 12:
				annen.silver += 45;
				break;

				case 13:
				annen.silver += 50;
				break;

				case 14:
				annen.silver += 70;
				break;

				case 15:
				annen.silver += 15;
				break;

				case 16:
				annen.silver += 30;
				break;

				case 17:
				annen.silver += 45;
				break;

				case 18:
				annen.silver += 60;
				break;

				case 19:
				annen.silver += 100;
				break;

				case 20:
				annen.toplamganimet += 3;
				break;

				case 21:
				annen.toplamganimet += 5;
				break;

				case 22:
				annen.silver += 125;
				break;

				case 23:
				annen.silver += 100;
				break;
							
			}
		}

		annen.Save();
		// The support panel also shows silver, gold and the number of treasure kinds, so it is
		// redrawn with this one.
		yuaysap.refres();
		refres();
	}

}
