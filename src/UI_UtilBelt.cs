/*
 * Shows the item belt during play and uses its items. Start finds oyunkontrol and the player by
 * tag, then shows one of two belt layouts chosen by the saved "blt" preference. It also opens
 * slots by the belt tier in extras[0]. Slots 0-4 and 5-9 are opened in the same pattern, and
 * refres gives slot i and slot i+5 the same sprite, so the two sets mirror each other.
 * utilbuttoncall fires the effect of the item in a slot, empties that slot and redraws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_UtilBelt : MonoBehaviour
{
	public GameObject beltup;
	public GameObject beltright;
	public int blt;

	public oyunkontrol annen;
	public Sprite[] imgs;
	public GameObject[] slots = new GameObject[10];
	public Image[] slotims = new Image[10];
	private PlayerControl pisi;

	void Start()
	{
        GameObject gameControlleryine = GameObject.FindWithTag("GameController");
    annen = gameControlleryine.GetComponent<oyunkontrol>();

    GameObject pisiciksi = GameObject.FindWithTag("oyuncu");
    pisi = pisiciksi.GetComponent<PlayerControl>();

		blt = PlayerPrefs.GetInt("blt");

		// blt 0 or 1 shows beltup, and any other value shows beltright. PlayerPrefs.GetInt returns
		// 0 for a missing key, so the default is beltup.
		if (blt == 0 || blt == 1)
    	{
    		beltup.SetActive(true);
    		beltright.SetActive(false);
    	}
    	else
    	{
    		beltup.SetActive(false);
    		beltright.SetActive(true);
    	}


		// Tier 0, 1, 2 or 3 opens 1, 3, 4 or 5 slots in each set of five. Other values leave the
		// slots as they are in the scene.
		switch(annen.extras[0])
			{
				case 0:
				slots[0].SetActive(true);
				slots[1].SetActive(false);
				slots[2].SetActive(false);
				slots[3].SetActive(false);
				slots[4].SetActive(false);
				slots[5].SetActive(true);
				slots[6].SetActive(false);
				slots[7].SetActive(false);
				slots[8].SetActive(false);
				slots[9].SetActive(false);

				break ;

				case 1:
				slots[0].SetActive(true);
				slots[1].SetActive(true);
				slots[2].SetActive(true);
				slots[3].SetActive(false);
				slots[4].SetActive(false);
				slots[5].SetActive(true);
				slots[6].SetActive(true);
				slots[7].SetActive(true);
				slots[8].SetActive(false);
				slots[9].SetActive(false);

				break ;

				case 2:
				slots[0].SetActive(true);
				slots[1].SetActive(true);
				slots[2].SetActive(true);
				slots[3].SetActive(true);
				slots[4].SetActive(false);
				slots[5].SetActive(true);
				slots[6].SetActive(true);
				slots[7].SetActive(true);
				slots[8].SetActive(true);
				slots[9].SetActive(false);

				break ;

				case 3:
				slots[0].SetActive(true);
				slots[1].SetActive(true);
				slots[2].SetActive(true);
				slots[3].SetActive(true);
				slots[4].SetActive(true);
				slots[5].SetActive(true);
				slots[6].SetActive(true);
				slots[7].SetActive(true);
				slots[8].SetActive(true);
				slots[9].SetActive(true);

				break ;


			}

		refres();

	}


	private void refres()
	{
		//slotlar ekran üstüm için
		for (int i =0 ; i < 5 ; i++)
		{
		
		// Here the item id indexes imgs directly, and imgs[6] is the empty-slot picture.
		if (annen.belt[i] == -1)
		{
			slotims[i].sprite = imgs[6];
			slotims[i+5].sprite = imgs[6];


		}
		if (annen.belt[i] != -1)
		{
			slotims[i].sprite = imgs[annen.belt[i]];
			slotims[i+5].sprite = imgs[annen.belt[i]];

		}

		}
		
	}

	/// <summary>
	/// a is a slot index from 0 to 4. Item ids 0 to 5 each call one oyunkontrol effect, and the
	/// speed and ghost effects run as coroutines on this component. The slot is then set to -1 even
	/// if it was already empty, so each item fires once.
	/// </summary>
	public void utilbuttoncall(int a)
	{
		Debug.Log(annen.belt[a]);
		switch(annen.belt[a])
		{
			case -1:

			break;



			case 0:

			annen.hpup();	


			break;

			case 1:
			StartCoroutine(annen.speedup());

			break;

			case 2:
			annen.firebreath();

			break;

			case 3:
			StartCoroutine(annen.ghostit());


			break;

			case 4:
			annen.grenade();

			break;

			case 5:
			annen.horn();

			break;

		}

		annen.belt[a] = -1;
		refres();

	}

	private void hpup()
	{
		StartCoroutine(annen.cangoup(50));
	}

	private void celer()
	{
		StartCoroutine(celeritygo());
	}


	private void fireelix()
	{
	}

	private void ghost()
	{
	}

	private void grnd()
	{

	}

	private void horn()
	{
	}

	/// <summary>
	/// Sets AtisSikligi to 0.3 for 20 seconds, then writes 0.6 back.
	/// </summary>
	IEnumerator celeritygo()
	{
		pisi.AtisSikligi = 0.3f;
		Debug.Log("celerity calisti");

        yield return new WaitForSeconds(20f);
        Debug.Log("celerity durdu");
        pisi.AtisSikligi = 0.6f ;
       
 
	}


}
