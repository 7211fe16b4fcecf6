/*
 * Runs the menu's popup layer: confirmation dialogs, a one-button message, a help panel, the
 * support-slot picker, and the treasure, rank and income panels. Each opening method fills in text
 * and images, sets liste to record what the confirm button should do, enables the protector image,
 * sets ekranda and plays a show animation. sayyes reads liste to spend gold or silver on the
 * GameMaster, save, and either load the exercise scene or close. deactivatepanel plays the
 * matching hide animations, then a 0.3-second coroutine turns the panels off, refreshes the front
 * page texts and saves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class popscr : MonoBehaviour
{
    /// <summary>
    /// Whatever is assigned here is replaced in Start by the GameMaster on the object tagged
    /// GameController.
    /// </summary>
    public GameMaster annen;
    /// <summary>
    /// Price stored by buythis; sayyes takes it from toplamganimet in case 4 or from silver in case
    /// 5.
    /// </summary>
    public int pubfiyat;
    /// <summary>
    /// List index stored by buythis and passed to pickfromlist when the purchase is confirmed.
    /// </summary>
    public int cisimnum;
    public Text MainTxt, MainTxt2, ButTxt1, ButTxt2;
    /// <summary>
    /// Action code read by sayyes: 1 old checkpoint, 2 paid level start, 3 not enough money, 4 buy
    /// with gold, 5 repair with silver.
    /// </summary>
    public int liste;
    public GameObject Buton1, Buton2, Buton3, Buton3_2;
    public Image disvan, disvan2;
    public Text imglitxt;
    public GameObject panelcim, panelcim2;
    Animator popanitor;
    Animator popanitor2;
    /// <summary>
    /// True while a popup is up; the opening methods set it, and deactivatepanel clears it unless
    /// the rank sub-panel is open.
    /// </summary>
    public bool ekranda;
    RectTransform pnl;
    RectTransform pnl2;
    /// <summary>
    /// Indexes line up with annen.sup and supportamounts in fillaslot.
    /// </summary>
    public GameObject[] supportpanel = new GameObject[6];
    public GameObject supportlistpanel;
    public Text[] supportamounts;
    public Sprite transparent;
    /// <summary>
    /// Belt slot picked in fillaslot, read later by slotfillerbutton.
    /// </summary>
    int slotindexdata;
    public GameObject trsrpanel;
    public GameObject RankPanel;
    public Image protector;
    public GameObject resimpaneli;
    public Animator supAnimator, treAnimator, rankAnimator;
    public GameObject achminipan, medalminipan, deedminipan, rankminipan;
    public Animator rankminianitor;
    public Text miniPantitle;
	public GameObject incomepanel;
	public Text incometext, incomesilverc, incomegoldc;
    public AudioClip click;
    /// <summary>
    /// Set at the end of Start. On first activation OnEnable runs before Start, so the reset in
    /// OnEnable applies only when the object is re-enabled.
    /// </summary>
    bool init;
    bool eng;
    void Awake()
    {
        disvan.sprite = disvan2.sprite;
    }
    void Start()
    {
        pnl = panelcim.GetComponent<RectTransform>();
        popanitor = GetComponent<Animator>();
        pnl2 = panelcim2.GetComponent<RectTransform>();
        popanitor2 = GetComponent<Animator>();
        ekranda = false;
        MainTxt.gameObject.SetActive(false);
        MainTxt2.gameObject.SetActive(false);
        imglitxt.gameObject.SetActive(false);
        resimpaneli.SetActive(false);
        supportlistpanel.SetActive(false);
        trsrpanel.SetActive(false);
        RankPanel.SetActive(false);
        incomepanel.SetActive(false);
        GameObject find = GameObject.FindWithTag("GameController");
        // Start depends on an object tagged GameController that carries a GameMaster.
        annen = find.GetComponent<GameMaster>();
        protector.enabled = false;
        init = true;
        rankminipan.SetActive(false);
        achminipan.SetActive(false);
        medalminipan.SetActive(false);
        deedminipan.SetActive(false);
        // When ct.eng is true the English labels are used, otherwise the Turkish ones; every
        // method below follows this pattern.
        if (ct.eng)
        {
            ButTxt1.text = "Ok";
            ButTxt2.text = "Cancel";
        }
        else
        {
            ButTxt1.text = "Tamam";
            ButTxt2.text = "İptal";
        }
    }
    void OnEnable()
    {
        if (init)
        {
            ekranda = false;
        }
    }
    public void sayyes()
    {
        switch (liste)
        {
            case 1:
                deactivatepanel();
                Debug.Log("egzersizi başlattım");
                SceneManager.LoadScene("egzersiz");
                break;
            // Spends the gold stored by levelbuy and sets maxlevel, saving before the scene load
            // so the change persists. For levelbuy(50, 7), toplamganimet drops by 50 and maxlevel
            // becomes 7.
            case 2:
                annen.toplamganimet -= xpara;
                annen.maxlevel = xlevel;
                annen.Save();
                deactivatepanel();
                Debug.Log("parasıyla başlattı");
                SceneManager.LoadScene("egzersiz");
                break;
            // Reached after buythis found too little money; the confirm button reads Market here,
            // and this case only closes the popup.
            case 3:
                Debug.Log("PAZAR YERİNE GİTTİK");
                deactivatepanel();
                break;
            // Gold purchase: the price is deducted, the item at cisimnum is picked, and the result
            // is saved. armr[0] is logged before and after the purchase.
            case 4:
                Debug.Log("annen armr sıfır =" + annen.armr[0]);
                annen.toplamganimet -= pubfiyat;
                annen.pickfromlist(cisimnum);
                annen.Save();
                Debug.Log("annen armr sıfır =" + annen.armr[0]);
                deactivatepanel();
                break;
            // Silver repair, the same as case 4 except that it spends silver.
            case 5:
                annen.silver -= pubfiyat;
                annen.pickfromlist(cisimnum);
                annen.Save();
                deactivatepanel();
                break;
        }
    }
    /// <summary>
    /// Confirmation for restarting from an old checkpoint. The image text and both sprites are
    /// cleared so that only MainTxt shows.
    /// </summary>
    public void eskistart()
    {
        imglitxt.text = string.Empty;
        disvan.sprite = transparent;
        disvan2.sprite = transparent;
        MainTxt.gameObject.SetActive(true);
        imglitxt.gameObject.SetActive(false);
        resimpaneli.SetActive(false);
        if (ct.eng == true)
        {
            MainTxt.text = "Do you want to start from an old check point?";
        }
        else
        {
            MainTxt.text = "Eski bir bölümden başlamak istediğine emin misin?";
        }
        liste = 1;
        activatepanel();
    }
    /// <summary>
    /// Held between levelbuy and sayyes case 2.
    /// </summary>
    int xpara, xlevel;
    public void levelbuy(int para, int level)
    {
        xpara = para;
        xlevel = level;
        MainTxt.gameObject.SetActive(true);
        imglitxt.gameObject.SetActive(false);
        resimpaneli.SetActive(false);
        if (ct.eng == true)
        {
            MainTxt.text = "Do you want to spare " + para + " golds and start from level " + level + "?";
        }
        else
        {
            MainTxt.text = para + " altın harcayıp " + level + ". bölümden başlamak istediğine emin misin?";
        }
        imglitxt.text = string.Empty;
        disvan.sprite = transparent;
        liste = 2;
        activatepanel();
    }
    /// <summary>
    /// Swaps the confirm panel for RankPanel without playing a show animation.
    /// </summary>
    public void rankactivate()
    {
        SoundManager.instance.PlayRndSFX(click);
        protector.enabled = true;
        ekranda = true;
        panelcim.SetActive(false);
        RankPanel.SetActive(true);
    }
    /// <summary>
    /// The reported amount is trsr[22] * 10; for example, trsr[22] = 3 gives "30 Silver". The gold
    /// and silver counters only display the current totals.
    /// </summary>
    public void incomeactivate()
    {
		SoundManager.instance.PlayRndSFX(annen.swish);
		int incomegold = annen.trsr[22] * 10;
		incomegoldc.text = string.Empty + annen.toplamganimet;
		incomesilverc.text = string.Empty + annen.silver;
		if (ct.eng == true)
		{
			incometext.text = "Your have earned " + incomegold + " Silver from your lands.\nHooray!";
		}
		else
		{
			incometext.text = "Bugün tımarlarından " + incomegold + " gümüş akçe geldi.\nYaşa!";

		}
		protector.enabled = true;
        ekranda = true;
        panelcim.SetActive(false);
        incomepanel.SetActive(true);
    }
    /// <summary>
    /// x 1, 2 or 3 picks the achievements, medal or domain sub-panel and its title. The rankminipan
    /// frame opens for any x, so another value shows the frame with no sub-panel and the old title.
    /// </summary>
    public void activateranksmall(int x)
    {
        SoundManager.instance.PlayRndSFX(click);
        if (x == 1)
        {
            if (ct.eng == true)
            {
                miniPantitle.text = "List of Achievements";
            }
            else
            {
                miniPantitle.text = "Acı Bilanço";
            }
            // A normalized position of 1 scrolls the achievement list to the top each time it
            // opens.
            achminipan.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
            achminipan.SetActive(true);

        }
        if (x == 2)
        {
            if (ct.eng == true)
            {
                miniPantitle.text = "Sell Medals";

            }
            else
            {
                miniPantitle.text = "Madalya Taciri";
            }

            medalminipan.SetActive(true);
        }
        if (x == 3)
        {
            if (ct.eng == true)
            {
                miniPantitle.text = "Sell Domains";

            }
            else
            {
                miniPantitle.text = "Tapu Kadastro";
            }

            deedminipan.SetActive(true);
        }
        rankminipan.SetActive(true);
    }
    /// <summary>
    /// Shared show step for the two-button confirm dialog.
    /// </summary>
    void activatepanel()
    {
		SoundManager.instance.PlayRndSFX(annen.swish);
		supportlistpanel.SetActive(false);
        protector.enabled = true;
        panelcim.SetActive(true);
        ekranda = true;
        // buythis sets the confirm label to Market just before calling this for liste 3, so the
        // label is reset to Ok only in the other cases.
        if (liste != 3)
        {
            if (ct.eng == true)
            {
                ButTxt1.text = "Ok";
            }
            else
            {
                ButTxt1.text = "Tamam";
            }
        }
        Buton3.SetActive(false);
        Buton1.SetActive(true);
        Buton2.SetActive(true);
        popanitor.Play("panelbeliranim");
    }
    /// <summary>
    /// While the rank sub-panel is open, only its out animation plays, and ekranda and the
    /// protector are left as they are, so the rank panel behind it stays up. The income panel's
    /// hide animation plays whenever that panel is active.
    /// </summary>
    public void deactivatepanel()
    {
        SoundManager.instance.PlayRndSFX(click);
        if (rankminipan.activeInHierarchy == false)
        {
            protector.enabled = false;
            ekranda = false;
        }
        if (panelcim.activeInHierarchy == true && rankminipan.activeInHierarchy == false)
        {
            popanitor.Play("panelyokolanim");
        }
        if (panelcim2.activeInHierarchy == true && rankminipan.activeInHierarchy == false)
        {
            popanitor.Play("panelyokolanim2");
        }
        if (supportlistpanel.activeInHierarchy == true && rankminipan.activeInHierarchy == false)
        {
            supAnimator.Play("supportlistpopdown");
        }
        if (trsrpanel.activeInHierarchy == true && rankminipan.activeInHierarchy == false)
        {
            treAnimator.Play("trepanpopdown");
        }
        if (RankPanel.activeInHierarchy == true && rankminipan.activeInHierarchy == false)
        {
            rankAnimator.Play("achievepopdown");
        }
        if (rankminipan.activeInHierarchy == true)
        {
            rankminianitor.Play("rankSubPanelOut");
        }
		if (incomepanel.activeInHierarchy == true)
		{
			incomepanel.GetComponent<Animator>().Play("achievepopdown");
		}
		StartCoroutine(deactivatewaiter());
    }
    /// <summary>
    /// The 0.3-second wait lets the hide animations play before the objects are switched off.
    /// </summary>
    public IEnumerator deactivatewaiter()
    {
        yield return new WaitForSeconds(0.3f);
        if (rankminipan.activeInHierarchy == false)
        {
            MainTxt.gameObject.SetActive(false);
            MainTxt2.gameObject.SetActive(false);
            imglitxt.gameObject.SetActive(false);
            resimpaneli.SetActive(false);
            trsrpanel.SetActive(false);
            panelcim.SetActive(false);
            panelcim2.SetActive(false);
            supportlistpanel.SetActive(false);
            RankPanel.SetActive(false);
            annen.frontpagetexts();
			incomepanel.SetActive(false);
		}
		// These sub-panels are closed, the protector disabled and the game saved on both branches.
		rankminipan.SetActive(false);
        achminipan.SetActive(false);
        medalminipan.SetActive(false);
        deedminipan.SetActive(false);
        protector.enabled = false;
        annen.Save();
    }
    /// <summary>
    /// One-button message. It moves the confirm panel's top and bottom offsets to -250 and 260, and
    /// leaves the protector and ekranda untouched.
    /// </summary>
    public void activatesingle(string mesaj)
    {
        pnl.offsetMax = new Vector2(pnl.offsetMax.x, -250);
        pnl.offsetMin = new Vector2(pnl.offsetMin.x, 260);
        supportlistpanel.SetActive(false);
        trsrpanel.SetActive(false);
        if (ct.eng == true)
        {
            ButTxt1.text = "Ok";
        }
        else
        {
            ButTxt1.text = "Tamam";
        }
        Buton1.SetActive(false);
        Buton2.SetActive(false);
        Buton3.SetActive(true);
        MainTxt.gameObject.SetActive(true);
        imglitxt.gameObject.SetActive(false);
        resimpaneli.SetActive(false);
        MainTxt.text = string.Empty + mesaj;
        panelcim.SetActive(true);
        popanitor.Play("panelbeliranim");
    }
    /// <summary>
    /// Help uses the second panel, MainTxt2 and Buton3_2, so it is separate from the confirm
    /// dialog's text and buttons.
    /// </summary>
    public void activateHelp(string mesaj)
    {
        imglitxt.text = string.Empty;
        disvan.sprite = transparent;
        disvan2.sprite = transparent;
        imglitxt.gameObject.SetActive(false);
        resimpaneli.SetActive(false);
        supportlistpanel.SetActive(false);
        trsrpanel.SetActive(false);
        SoundManager.instance.PlayRndSFX(annen.swish);
        Buton3_2.SetActive(true);
        protector.enabled = true;
        ekranda = true;
        if (ct.eng == true)
        {
            ButTxt1.text = "Ok";
        }
        else
        {
            ButTxt1.text = "Tamam";
        }
        MainTxt2.text = string.Empty + mesaj;
        MainTxt2.gameObject.SetActive(true);
        panelcim2.SetActive(true);
        popanitor2.Play("panelbeliranim2");
    }
    /// <summary>
    /// cins 1 means a gold purchase and cins 2 a silver repair; enough chooses between the shortage
    /// warning (liste 3) and the confirmation (4 or 5). If cins is neither 1 nor 2, no branch runs
    /// and liste keeps its old value. For example, buythis("Sword", 40, 1, icon, true, 5) asks
    /// about buying for 40 gold and sets liste 4, so sayyes removes 40 gold and picks item 5.
    /// </summary>
    public void buythis(string name, int fiyat, int cins, Sprite resmi, bool enough, int alinacakolan)
    {
        SoundManager.instance.PlayRndSFX(click);
        panelcim.SetActive(true);
        pubfiyat = fiyat;
        cisimnum = alinacakolan;
        MainTxt.gameObject.SetActive(false);
        imglitxt.gameObject.SetActive(true);
        resimpaneli.SetActive(true);
        MainTxt.text = string.Empty;
        string para = string.Empty;
        if (cins == 1)
        {
            if (ct.eng == true)
            {
                para = " gold";
            }
            else
            {
                para = " altın";
            }
        }
        if (cins == 2)
        {
            if (ct.eng == true)
            {
                para = " silver";
            }
            else
            {
                para = " gümüş";
            }
        }
        if (enough == false && cins == 1)
        {
            if (ct.eng == true)
            {
                imglitxt.text = "Not enough" + para + " to buy " + name + ". \n Go on a raid, or purchase" + para + " from the market place";
            }
            else
            {
                imglitxt.text = name + " almak için yeterince" + para + " yok. \n Ya bir akına çık, ya da pazardan " + para + " al.";
            }
            disvan.sprite = resmi;
            liste = 3;
            if (ct.eng == true)
            {
                ButTxt1.text = "Market";
            }
            else
            {
                ButTxt1.text = "Pazar";
            }
        }
        if (enough == false && cins == 2)
        {
            if (ct.eng == true)
            {
                imglitxt.text = "Not enough" + para + " to repair " + name + ". \n Go on a raid, or purchase gold from the market place";
            }
            else
            {
                imglitxt.text = name + " tamiri için yeterince" + para + "yok. \n Ya akına çık, ya da pazar yerinden kendine" + para + " al.";
            }
            disvan.sprite = resmi;
            liste = 3;
            if (ct.eng == true)
            {
                ButTxt1.text = "Market";
            }
            else
            {
                ButTxt1.text = "Pazar";
            }
        }
        if (enough == true && cins == 1)
        {
            if (ct.eng == true)
            {
                imglitxt.text = "Do you want to purchase " + name + " for " + fiyat + para + "?";
            }
            else
            {
                imglitxt.text = fiyat + para + " verip " + name + " almak istediğine emin misin?";
            }
            disvan.sprite = resmi;
            liste = 4;
        }
        if (enough == true && cins == 2)
        {
            if (ct.eng == true)
            {
                imglitxt.text = "Do you want to repair " + name + " for " + fiyat + para + "?";
            }
            else
            {
                imglitxt.text = name + " tamiri için " + fiyat + para + " vermek istediğine emin misin?";
            }
            disvan.sprite = resmi;
            liste = 5;
        }
        activatepanel();
    }
    /// <summary>
    /// Opens the support list for one belt slot. Each of the six support types appears only when
    /// annen.sup holds more than zero of it, labelled with its count, such as "3x". The loop needs
    /// at least six entries in supportamounts, supportpanel and annen.sup.
    /// </summary>
    public void fillaslot(int slotindex)
    {
		SoundManager.instance.PlayRndSFX(annen.click);
		slotindexdata = slotindex;
        supportlistpanel.SetActive(true);
        panelcim.SetActive(false);
        protector.enabled = true;
        for (int i = 0; i < 6; i++)
        {
            supportamounts[i].text = string.Empty + annen.sup[i] + "x";
            if (annen.sup[i] > 0)
            {
                supportpanel[i].SetActive(true);
            }
            else
            {
                supportpanel[i].SetActive(false);
            }
        }
        disvan.sprite = transparent;
        disvan2.sprite = transparent;
        ekranda = true;
        Buton3.SetActive(false);
        Buton1.SetActive(false);
        Buton2.SetActive(false);
        supAnimator.Play("supportlistpopup");
    }
    /// <summary>
    /// Returns the support already in the slot to stock, with -1 meaning the slot is empty, then
    /// takes one of the chosen type. If slot 0 holds type 2 and type 4 is picked, sup[2] rises by
    /// one, sup[4] falls by one and belt[0] becomes 4. Picking the type the slot already holds
    /// leaves the counts unchanged.
    /// </summary>
    public void slotfillerbutton(int whichsupport)
    {
        int reverse = annen.belt[slotindexdata];
        if (reverse != -1)
        {
            annen.sup[reverse]++;
        }
        annen.sup[whichsupport]--;
        annen.belt[slotindexdata] = whichsupport;
        deactivatepanel();
    }
    /// <summary>
    /// Shows the treasure panel with its popup animation and hides all three buttons; the protector
    /// is not enabled here.
    /// </summary>
    public void tradetreasure()
    {
        panelcim.SetActive(false);
        supportlistpanel.SetActive(false);
        trsrpanel.SetActive(true);
        treAnimator.Play("trepanpopup");
        Buton3.SetActive(false);
        Buton1.SetActive(false);
        Buton2.SetActive(false);
        ekranda = true;
    }
}
