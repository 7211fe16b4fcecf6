/*
 * Runs the shop panel for three side items kept at wpns indices 10 to 12, with the equipped item's
 * index stored in wpns[14]. refres marks unowned items for sale through shutoff and redraws each
 * card with repairbutcont. buttonoperator routes a click to sellit or equipit according to
 * firstsale. sellit and repairit open the popscr popup and start satisibaslat, which equips and
 * refreshes after the popup closes. Condition maxima are 20 and 50 for the first two items, and
 * the third card has no repair button text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Weapon_Sides_Reg : MonoBehaviour

{
    public GameMaster annen;
    public GameObject[] bowobj;
    /// <summary>
    /// Index 0 to 2 for wpns 10 to 12. The entry is true while the item is unbought, which makes
    /// buttonoperator call sellit.
    /// </summary>
    public bool[] firstsale = new bool[3];
    /// <summary>
    /// Only entries 0 to 2 are filled, in Start.
    /// </summary>
    private UI_bow_self[] bowscrpt = new UI_bow_self[7];
    public popscr popcu;
    public Text gold;
    public Text silver;
    /// <summary>
    /// Set in Start so that the OnEnable Unity calls before the first Start does not refresh with
    /// unset references.
    /// </summary>
    bool init;
    /// <summary>
    /// The wpns index of the item being bought, read by satisibaslat after the popup closes.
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
        if (init)
        { refres(); }
    }

    /// <summary>
    /// Unowned items (wpns -1) get their sale look through shutoff, and owned ones have firstsale
    /// cleared so the next click equips them. Each card is then redrawn and the currency labels are
    /// updated.
    /// </summary>
    void refres()
    {
        for (int i = 10; i < 13; i++)
        {
            if (annen.wpns[i] == -1)
            {
                shutoff(i);
            }
            else { firstsale[i - 10] = false; }
        }
        for (int j = 0; j < 3; j++)
        { repairbutcont(j); }
        gold.text = "" + annen.toplamganimet;
        silver.text = "" + annen.silver;
    }

    /// <summary>
    /// The equipped card's colour is left untouched here; only button B, its label and the frame
    /// change.
    /// </summary>
    void repairbutcont(int x)
    {
        Image buttonbackA = bowscrpt[x].butA.GetComponent<Image>();
        Button buttonA = bowscrpt[x].butA.GetComponent<Button>();
        if (annen.wpns[x + 10] != -1)
        {
            bowscrpt[x].Coin.enabled = false;
            bowscrpt[x].CoinTxt.text = "";
        }
        Image buttonbackB = bowscrpt[x].butB.GetComponent<Image>();
        Button buttonB = bowscrpt[x].butB.GetComponent<Button>();
        // wpns[14] stores the equipped item's wpns index, for example 11 when card 1 is equipped.
        if (annen.wpns[14] == x + 10)
        {
            buttonbackB.sprite = bowscrpt[x].imgs[0];
            buttonB.interactable = false;
            bowscrpt[x].butBText.text = "";
            bowscrpt[x].frame.sprite = bowscrpt[x].imgs[3];
        }
        else
        {
            bowscrpt[x].frame.sprite = bowscrpt[x].imgs[4];
            buttonbackB.sprite = bowscrpt[x].imgs[2];
            buttonB.interactable = true;
            if (annen.wpns[x + 10] == -1)
            {
                bowscrpt[x].butBText.text = (ct.eng ? "Buy" : "Satın Al");
            }
            else
            {
                bowscrpt[x].butBText.text = (ct.eng ? "Equip" : "Kuşan");
            }
        }
        switch (x + 10)
        {
            // At 20 and at -1, the description prints the fixed text 20/20. Only the 0 to 19 range
            // prints the live value, for example 7/20, together with an enabled Repair button.
            case 10:
                if (annen.wpns[10] == 20)
                {
                    buttonbackA.sprite = bowscrpt[0].transparent;
                    bowscrpt[0].butAText.text = "";
                    buttonA.interactable = false;
                    bowscrpt[0].description.text = (ct.eng ? "Side Blades" + "\n" + "Condition: " + "20/20" : "Yancı Bıçaklar" + "\n" + "Durumu: " + "20/20");
                }
                if (annen.wpns[10] >= 0 && annen.wpns[10] < 20)
                {
                    buttonbackA.sprite = bowscrpt[x].imgs[2];
                    bowscrpt[0].butAText.text = (ct.eng ? "Repair" : "Onar");
                    bowscrpt[0].description.text = (ct.eng ? "Side Blades" + "\n" + "Condition: " + annen.wpns[10] + "/20" : "Yancı Bıçaklar" + "\n" + "Durumu: " + annen.wpns[10] + "/20");
                    buttonA.interactable = true;
                }
                if (annen.wpns[10] == -1)
                {
                    buttonbackA.sprite = bowscrpt[0].transparent;
                    bowscrpt[0].butAText.text = "";
                    bowscrpt[0].description.text = (ct.eng ? "Side Blades" + "\n" + "Condition: " + "20/20" : "Yancı Bıçaklar" + "\n" + "Durumu: " + "20/20");
                    buttonA.interactable = false;
                }
                break;
            case 11:
                // Same pattern, with a maximum of 50.
                if (annen.wpns[11] == 50)
                {
                    buttonbackA.sprite = bowscrpt[1].transparent;
                    bowscrpt[1].butAText.text = "";
                    buttonA.interactable = false;
                    bowscrpt[1].description.text = (ct.eng ? "Iron Blades" + "\n" + "Condition: " + "50/50" : "Demir Kanatlar" + "\n" + "Durumu: " + "50/50");
                }
                if (annen.wpns[11] >= 0 && annen.wpns[11] < 50)
                {
                    buttonbackA.sprite = bowscrpt[1].imgs[2];
                    bowscrpt[1].butAText.text = (ct.eng ? "Repair" : "Onar");
                    bowscrpt[1].description.text = (ct.eng ? "Iron Blades" + "\n" + "Condition: " + annen.wpns[11] + "/50" : "Demir Kanatlar" + "\n" + "Durumu: " + annen.wpns[11] + "/50");
                    buttonA.interactable = true;
                }
                if (annen.wpns[11] == -1)
                {
                    buttonbackA.sprite = bowscrpt[1].transparent;
                    bowscrpt[1].butAText.text = "";
                    bowscrpt[1].description.text = (ct.eng ? "Iron Blades" + "\n" + "Condition: " + "50/50" : "Demir Kanatlar" + "\n" + "Durumu: " + "50/50");
                    buttonA.interactable = false;
                }
                break;
            // Card 2 never offers repair: button A is blanked.
            case 12:
                bowscrpt[2].butAText.text = "";
                buttonbackA.sprite = bowscrpt[2].transparent;
                break;
        }
    }

    /// <summary>
    /// The price shown on the badge is 8, 12 or 30 for indices 10, 11 and 12, matching sellit.
    /// </summary>
    void shutoff(int x)
    {
        int evra = 0;
        switch (x)
        {
            case 10:
                evra = 8;
                firstsale[x - 10] = true;
                break;
            case 11:
                evra = 12;
                firstsale[x - 10] = true;
                break;
            case 12:
                evra = 30;
                firstsale[x - 10] = true;
                break;
        }
        Image coinimg = bowscrpt[x - 10].Coin.GetComponent<Image>();
        coinimg.enabled = true;
        Image buttonback = bowscrpt[x - 10].butA.GetComponent<Image>();
        buttonback.sprite = bowscrpt[x - 10].transparent;
        bowscrpt[x - 10].butAText.text = "";
        bowscrpt[x - 10].CoinTxt.text = "" + evra;
        Button butonlar = bowscrpt[x - 10].butA.GetComponent<Button>();
        butonlar.interactable = false;
        butonlar = bowscrpt[x - 10].butB.GetComponent<Button>();

    }

    public void buttonoperator(int x)
    {
        if (firstsale[x])
        {
            sellit(x + 10);
        }
        else
        {
            equipit(x + 10);
        }
    }

    /// <summary>
    /// x is a wpns index from 10 to 12. It is written to wpns[14], saved, and the panel is redrawn.
    /// </summary>
    public void equipit(int x)
    {
        SoundManager.instance.PlayRndSFX(annen.click);
        annen.wpns[14] = x;
        annen.Save();
        refres();
    }


    /// <summary>
    /// The check against toplamganimet decides the flag passed to buythis. Only the affordable path
    /// records evrenselint and starts satisibaslat. Here, 24 + x gives 34 to 36.
    /// </summary>
    void sellit(int x)
    {
        int evra = 0;
        switch (x)
        {
            case 10:
                evra = 8;
                this.name = (ct.eng ? "Side Blades" : "Yancı Bıçaklar");
                break;
            case 11:
                evra = 12;
                this.name = (ct.eng ? "Iron Blades" : "Demir Kanatlar");
                break;
            case 12:
                evra = 30;
                this.name = (ct.eng ? "Steel Wings" : "Ustura Rüzgarı");
                break;
        }
        if (annen.toplamganimet >= evra)
        {
            evrenselint = x;
            StartCoroutine(satisibaslat());
            popcu.buythis(this.name, evra, 1, bowscrpt[x - 10].imgs[1], true, (24 + x));
        }
        if (annen.toplamganimet < evra)
        {
            popcu.buythis(this.name, evra, 1, bowscrpt[x - 10].imgs[1], false, (24 + x));
        }
    }


    /// <summary>
    /// Equips evrenselint only if toplamganimet changed between the snapshot taken after 0.4 s and
    /// the popup closing, then refreshes regardless.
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
    /// The fee is maximum condition minus current condition, for example Iron Blades at 42 costs 50
    /// - 42 = 8 silver. Index 12 sets only the name, so its fee stays 0.
    /// </summary>
    public void repairit(int x)
    {
        int repairfee = 0;
        switch (x)
        {
            case 10:
                repairfee = 20 - annen.wpns[x];
                this.name = (ct.eng ? "Side Blades" : "Yancı Bıçaklar");
                break;
            case 11:
                repairfee = 50 - annen.wpns[x];
                this.name = (ct.eng ? "Iron Blades" : "Demir Kanatlar");
                break;
            case 12:
                this.name = (ct.eng ? "Steel Wings" : "Ustura Rüzgarı");
                break;
        }
        if (annen.silver >= repairfee)
        {
            StartCoroutine(satisibaslat());
            popcu.buythis(this.name, repairfee, 2, bowscrpt[x - 10].imgs[1], true, (24 + x));
        }
        if (annen.silver < repairfee)
        {
            popcu.buythis(this.name, repairfee, 2, bowscrpt[x - 10].imgs[1], false, (24 + x));
        }
        // refres runs immediately here, and again after the popup closes through satisibaslat.
        refres();
    }

}
