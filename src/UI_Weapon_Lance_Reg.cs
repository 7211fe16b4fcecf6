/*
 * Drives the shop panel for three lance items whose states sit at wpns indices 7 to 9 of the
 * GameMaster found by tag, where -1 marks an item not yet bought. refres rebuilds every card from
 * that data: shutoff gives unowned items their price badge and sets firstsale, then repairbutcont
 * styles each card's buy or equip button, repair button, frame and condition text. Card clicks
 * enter through buttonoperator, which routes to sellit or equipit, and through repairit. sellit
 * and repairit open the popup through popcu.buythis and start satisibaslat, which waits for the
 * popup to close, equips if the gold total changed, and refreshes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Weapon_Lance_Reg : MonoBehaviour

{
    public GameMaster annen;
    public GameObject[] bowobj;
    /// <summary>
    /// Indexed 0 to 2 for wpns 7 to 9. True means the item is unbought, so buttonoperator sends a
    /// click on that card to sellit instead of equipit.
    /// </summary>
    public bool[] firstsale = new bool[3];
    /// <summary>
    /// Sized 7, but Start fills only entries 0 to 2, one per bowobj, so bowobj needs at least three
    /// elements.
    /// </summary>
    private UI_bow_self[] bowscrpt = new UI_bow_self[7];
    public popscr popcu;
    public Text gold;
    public Text silver;
    /// <summary>
    /// Stays false until Start has found its references, so the OnEnable that Unity runs before the
    /// first Start skips refres.
    /// </summary>
    bool init;
    /// <summary>
    /// Holds the wpns index chosen in sellit so that satisibaslat can equip it after the popup
    /// closes.
    /// </summary>
    int evrenselint;
    // Start is called before the first frame update

    void Start()
    {
        init = true;
        evrenselint = 0;
        GameObject myGOinfo = GameObject.FindWithTag("GameController");
        annen = myGOinfo.GetComponent<GameMaster>();
        for (int i = 0; i < 3; i++)
        { bowscrpt[i] = bowobj[i].GetComponent<UI_bow_self>(); }
        GameObject popup = GameObject.FindWithTag("popup");
        popcu = popup.GetComponent<popscr>();
        refres();
    }

    private void OnEnable()
    {
        // OnEnable also fires on the first activation, before Start. init keeps refres from
        // reading annen and bowscrpt while they are still unset.
        if (init)
        { refres(); }
    }

    /// <summary>
    /// Owned items get firstsale reset to false here, so a card that was just bought switches from
    /// sale to equip on this refresh. After that, all three cards are redrawn and the currency
    /// labels are updated.
    /// </summary>
    void refres()
    {
        for (int i = 7; i < 10; i++)
        {
            if (annen.wpns[i] == -1)
            {
                shutoff(i);
            }
            else { firstsale[i - 7] = false; }
        }
        for (int j = 0; j < 3; j++)
        { repairbutcont(j); }
        gold.text = "" + annen.toplamganimet;
        silver.text = "" + annen.silver;
    }

    /// <summary>
    /// Sets up card x (0 to 2, for wpns index x + 7) in three steps: it hides the coin badge when
    /// the item is owned, styles button B by whether wpns[13] names this item, then sets button A
    /// and the description from the condition value.
    /// </summary>
    void repairbutcont(int x)
    {
        Image buttonbackA = bowscrpt[x].butA.GetComponent<Image>();
        Button buttonA = bowscrpt[x].butA.GetComponent<Button>();
        if (annen.wpns[x + 7] != -1)
        {
            bowscrpt[x].Coin.enabled = false;
            bowscrpt[x].CoinTxt.text = "";
        }
        Image buttonbackB = bowscrpt[x].butB.GetComponent<Image>();
        Button buttonB = bowscrpt[x].butB.GetComponent<Button>();
        // wpns[13] holds the wpns index of the equipped lance, for example 8 when the Iron Lance
        // card (x = 1) is equipped. That card is tinted grey and its button B is disabled.
        if (annen.wpns[13] == x + 7)
        {
            buttonbackB.sprite = bowscrpt[x].imgs[0];
            buttonB.interactable = false;
            bowobj[x].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
            bowscrpt[x].butBText.text = "";
            bowscrpt[x].frame.sprite = bowscrpt[x].imgs[3];
        }
        else
        {
            bowobj[x].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            bowscrpt[x].frame.sprite = bowscrpt[x].imgs[4];
            buttonbackB.sprite = bowscrpt[x].imgs[2];
            buttonB.interactable = true;
            // Button B reads Buy while wpns is -1 and Equip otherwise. The English text is chosen
            // when ct.eng is true.
            if (annen.wpns[x + 7] == -1)
            {
                if (ct.eng)
                {
                    bowscrpt[x].butBText.text = "Buy";
                }
                else { bowscrpt[x].butBText.text = "Satın Al"; }
            }
            else
            {
                if (ct.eng)
                {
                    bowscrpt[x].butBText.text = "Equip";
                }
                else { bowscrpt[x].butBText.text = "Kuşan"; }
            }
        }
        switch (x + 7)
        {
            // Condition runs from 0 to 20 for this item. At 20, button A is hidden and disabled.
            // Below 20, it becomes a Repair button. At -1 (unowned), it stays hidden while the
            // text shows the full 20/20. Other values leave button A as it was.
            case 7:
                if (annen.wpns[7] == 20)
                {
                    buttonbackA.sprite = bowscrpt[0].transparent;
                    bowscrpt[0].butAText.text = "";
                    buttonA.interactable = false;
                    if (ct.eng)
                    {
                        bowscrpt[0].description.text = ("Wooden Spear" + "\n" + "Condition: " + annen.wpns[7] + "/20");
                    }
                    else { bowscrpt[0].description.text = ("Kürdan" + "\n" + "Durumu: " + annen.wpns[7] + "/20"); }

                }
                // Example: a condition of 14 shows 14/20 and enables Repair, which repairit prices
                // at 20 - 14 = 6 silver.
                if (annen.wpns[7] >= 0 && annen.wpns[7] < 20)
                {
                    buttonbackA.sprite = bowscrpt[x].imgs[2];
                    if (ct.eng)
                    {
                        bowscrpt[0].butAText.text = "Repair";
                    }
                    else { bowscrpt[0].butAText.text = "Onar"; }
                    if (ct.eng)
                    {
                        bowscrpt[0].description.text = ("Wooden Spear" + "\n" + "Condition: " + annen.wpns[7] + "/20");
                    }
                    else { bowscrpt[0].description.text = ("Kürdan" + "\n" + "Durumu: " + annen.wpns[7] + "/20"); }
                    buttonA.interactable = true;
                }
                if (annen.wpns[7] == -1)
                {
                    buttonbackA.sprite = bowscrpt[0].transparent;
                    bowscrpt[0].butAText.text = "";
                    if (ct.eng)
                    {
                        bowscrpt[0].description.text = ("Wooden Spear" + "\n" + "Condition: " + "20/20");
                    }
                    else { bowscrpt[0].description.text = ("Kürdan" + "\n" + "Durumu: " + "20/20"); }
                    buttonA.interactable = false;
                }
                break;
            // Same three states as case 7, with a maximum of 50.
            case 8:
                if (annen.wpns[8] == 50)
                {
                    buttonbackA.sprite = bowscrpt[1].transparent;
                    bowscrpt[1].butAText.text = "";
                    buttonA.interactable = false;
                    if (ct.eng)
                    {
                        bowscrpt[1].description.text = ("Iron Lance" + "\n" + "Condition: " + annen.wpns[8] + "/50");
                    }
                    else { bowscrpt[1].description.text = ("Demir Şiş" + "\n" + "Durumu: " + annen.wpns[8] + "/50"); }

                }
                if (annen.wpns[8] >= 0 && annen.wpns[8] < 50)
                {
                    buttonbackA.sprite = bowscrpt[1].imgs[2];
                    if (ct.eng)
                    {
                        bowscrpt[1].butAText.text = "Repair";
                    }
                    else { bowscrpt[1].butAText.text = "Onar"; }
                    if (ct.eng)
                    {
                        bowscrpt[1].description.text = ("Iron Lance" + "\n" + "Condition: " + annen.wpns[8] + "/50");
                    }
                    else { bowscrpt[1].description.text = ("Demir Şiş" + "\n" + "Durumu: " + annen.wpns[8] + "/50"); }

                    buttonA.interactable = true;
                }
                if (annen.wpns[8] == -1)
                {
                    buttonbackA.sprite = bowscrpt[1].transparent;
                    bowscrpt[1].butAText.text = "";
                    if (ct.eng)
                    {
                        bowscrpt[1].description.text = ("Iron Lance" + "\n" + "Condition: " + "50/50");
                    }
                    else { bowscrpt[1].description.text = ("Demir Şiş" + "\n" + "Durumu: " + "50/50"); }

                    buttonA.interactable = false;
                }
                break;
            // This card has no repair path. Button A text and sprite are blanked, and its
            // interactable state is not set here; shutoff disables it while the item is unowned.
            case 9:
                bowscrpt[2].butAText.text = "";
                buttonbackA.sprite = bowscrpt[2].transparent;
                break;
        }
    }

    /// <summary>
    /// Puts card x - 7 into its for-sale look for wpns index x. The coin badge shows the price (8,
    /// 12 or 30 for indices 7, 8 and 9), button A is hidden and disabled, and firstsale is set to
    /// true.
    /// </summary>
    void shutoff(int x)
    {
        int evra = 0;
        switch (x)
        {
            case 7:
                evra = 8;
                firstsale[x - 7] = true;
                break;
            case 8:
                evra = 12;
                firstsale[x - 7] = true;
                break;
            case 9:
                evra = 30;
                firstsale[x - 7] = true;
                break;
        }
        Image coinimg = bowscrpt[x - 7].Coin.GetComponent<Image>();
        coinimg.enabled = true;
        Image buttonback = bowscrpt[x - 7].butA.GetComponent<Image>();
        buttonback.sprite = bowscrpt[x - 7].transparent;
        bowscrpt[x - 7].butAText.text = "";
        bowscrpt[x - 7].CoinTxt.text = "" + evra;
        Button butonlar = bowscrpt[x - 7].butA.GetComponent<Button>();
        butonlar.interactable = false;
        butonlar = bowscrpt[x - 7].butB.GetComponent<Button>();

    }

    /// <summary>
    /// Entry point for card clicks, where x is the card index 0 to 2. firstsale picks buying or
    /// equipping, and both of those work in wpns indices (x + 7).
    /// </summary>
    public void buttonoperator(int x)
    {
        if (firstsale[x])
        {
            sellit(x + 7);
        }
        else
        {
            equipit(x + 7);
        }
    }

    /// <summary>
    /// Takes a wpns index from 7 to 9 and stores it in wpns[13] as the equipped lance. It then
    /// saves through annen.Save and redraws, so the previously equipped card gets its Equip button
    /// back.
    /// </summary>
    public void equipit(int x)
    {
        SoundManager.instance.PlayRndSFX(annen.click);
        annen.wpns[13] = x;
        annen.Save();
        refres();
    }

    /// <summary>
    /// Prices match those in shutoff. Assigning this.name renames the GameObject this component
    /// sits on, and that name is passed to the popup as the display name.
    /// </summary>
    void sellit(int x)
    {
        int evra = 0;
        switch (x)
        {
            case 7:
                evra = 8;
                if (ct.eng)
                { this.name = "Wooden Spear"; }
                else { this.name = "Kürdan"; }
                break;
            case 8:
                evra = 12;
                if (ct.eng)
                { this.name = "Iron Lance"; }
                else { this.name = "Demir Şiş"; }
                break;
            case 9:
                evra = 30;
                if (ct.eng)
                { this.name = "The Stinger"; }
                else { this.name = "Çelik Kazık"; }
                break;
        }
        // When toplamganimet covers the price, evrenselint is set before the coroutine starts, so
        // satisibaslat equips this item if the gold total changes while the popup is open. The
        // last argument is 24 + x, for example 31 for index 7. With too little gold, buythis
        // receives false and no coroutine starts.
        if (annen.toplamganimet >= evra)
        {
            evrenselint = x;
            StartCoroutine(satisibaslat());
            popcu.buythis(this.name, evra, 1, bowscrpt[x - 7].imgs[1], true, (24 + x));
        }
        if (annen.toplamganimet < evra)
        {
            popcu.buythis(this.name, evra, 1, bowscrpt[x - 7].imgs[1], false, (24 + x));
        }
    }


    /// <summary>
    /// Waits 0.4 s, records toplamganimet, then waits until popcu.ekranda is false and sets it back
    /// to true. equipit runs on evrenselint only if toplamganimet differs from the recorded value,
    /// while refres runs in either case. Gold spent within the first 0.4 s happens before the
    /// snapshot and does not count.
    /// </summary>
    IEnumerator satisibaslat()
    {
        yield return new WaitForSeconds(0.4f);
        Debug.Log("wait until başladı");
        int eskipara = annen.toplamganimet;
        int yenipara = -100;
        yield return new WaitUntil(() => popcu.ekranda == false);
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
    /// The fee is the missing condition: 20 or 50 minus the current value for indices 7 and 8, and
    /// 1000 minus it for index 9. For example, an Iron Lance at 35 costs 15. The check is against
    /// silver, and buythis receives 2 where sellit passes 1.
    /// </summary>
    public void repairit(int x)
    {
        int repairfee = 0;
        switch (x)
        {
            case 7:
                repairfee = 20 - annen.wpns[x];
                if (ct.eng)
                { this.name = "Wooden Spear"; }
                else { this.name = "Kürdan"; }
                break;
            case 8:
                repairfee = 50 - annen.wpns[x];
                if (ct.eng)
                { this.name = "Iron Lance"; }
                else { this.name = "Demir Şiş"; }
                break;
            case 9:
                repairfee = 1000 - annen.wpns[x];
                if (ct.eng)
                { this.name = "The Stinger"; }
                else { this.name = "Çelik Kazık"; }
                break;
        }
        if (annen.silver >= repairfee)
        {
            // satisibaslat is started here as for a purchase, so the panel refreshes once the
            // popup closes.
            StartCoroutine(satisibaslat());
            popcu.buythis(this.name, repairfee, 2, bowscrpt[x - 7].imgs[1], true, (24 + x));
        }
        if (annen.silver < repairfee)
        {
            popcu.buythis(this.name, repairfee, 2, bowscrpt[x - 7].imgs[1], false, (24 + x));
        }
    }

}
