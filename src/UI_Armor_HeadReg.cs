/*
 * Runs the shop screen for one armor slot. The slot is chosen in the inspector through armtip, and
 * Start stores it as an index into annen.armr, the array of owned tiers. Start also caches the
 * Image and Button of the four tier buttons and finds the GameMaster and the popup by tag, then
 * loadheadscreen marks the tiers already owned. buyhead passes any of the 24 items to the popup,
 * and when the player can afford one, a coroutine reloads this screen after the popup closes.
 * OnEnable reloads the screen each time the panel is shown after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Armor_HeadReg : MonoBehaviour {
    [Header("ARMOR")]
    public armortip armtip;
    /// <summary>
    /// Overwritten in Start by the GameMaster on the object tagged GameController.
    /// </summary>
    public GameMaster annen;
    /// <summary>
    /// Filled in Start from button1 to button4. loadheadscreen depends on them, so Start must run
    /// before any redraw.
    /// </summary>
    Button but1, but2, but3, but4;
    Image but1i, but2i, but3i, but4i;
    /// <summary>
    /// button1 to button4 and coin1 to coin4 stand for tiers 1 to 4 of this slot, in that order.
    /// </summary>
    public GameObject button1, button2, button3, button4, coin1, coin2, coin3, coin4;
    /// <summary>
    /// butsprites[0] marks the highest owned tier, and butsprites[1] marks each owned tier below
    /// it.
    /// </summary>
    public Sprite[] butsprites;
    /// <summary>
    /// helms[0] to helms[3] are the popup icons for tiers 1 to 4, shared by every slot.
    /// </summary>
    public Sprite[] helms;
    /// <summary>
    /// Overwritten in Start by the popup found by tag. buyhead and the coroutine both rely on it.
    /// </summary>
    public popscr popcu;
    public Text gold;
    public Text silver;
    /// <summary>
    /// The position of this slot in annen.armr: head 0, arms 1, chest 2, hands 3, feet 4, horse 5.
    /// </summary>
    int whicharmor;
    bool init;
    /// <summary>
    /// Declaration order gives head 0 through horse 5. This matches whicharmor and the GetHashCode
    /// indexing in UI_Advance_Life.zirhhesapla, so reordering the members changes which armr entry
    /// each slot reads.
    /// </summary>
    public enum armortip {
        head, arms, chest, hands, feet, horse
    }


    /// <summary>
    /// For an owned tier n from 1 to 4, buttons 1 to n are disabled and their coins hidden; button
    /// n gets butsprites[0] and the buttons below it get butsprites[1]. For example, tier 3
    /// disables buttons 1 to 3 and leaves button 4 buyable. Tier 0, or any value above 4, changes
    /// nothing, and this method never re-enables a button.
    /// </summary>
    public void loadheadscreen() {
        gold.text = string.Empty + annen.toplamganimet;
        silver.text = string.Empty + annen.silver;
        if (annen.armr[whicharmor] == 1) {
            but1i.sprite = butsprites[0];
            but1.interactable = false;
            coin1.SetActive(false);
        }
        if (annen.armr[whicharmor] == 2) {
            but1i.sprite = butsprites[1];
            but2i.sprite = butsprites[0];
            but1.interactable = false;
            but2.interactable = false;
            coin1.SetActive(false);
            coin2.SetActive(false);
        }
        if (annen.armr[whicharmor] == 3) {
            but1i.sprite = butsprites[1];
            but2i.sprite = butsprites[1];
            but3i.sprite = butsprites[0];
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;
            coin1.SetActive(false);
            coin2.SetActive(false);
            coin3.SetActive(false);
        }
        if (annen.armr[whicharmor] == 4) {
            but1i.sprite = butsprites[1];
            but2i.sprite = butsprites[1];
            but3i.sprite = butsprites[1];
            but4i.sprite = butsprites[0];
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;
            but4.interactable = false;
            coin1.SetActive(false);
            coin2.SetActive(false);
            coin3.SetActive(false);
            coin4.SetActive(false);
        }
    }
    // Start is called before the first frame update
    void Start() {
        // Set first because Unity calls OnEnable before Start on the first activation, and
        // OnEnable must not redraw before the caches below are filled.
        init = true;
        // The explicit cases give the same numbers as the enum's declared order. An armtip value
        // outside these six leaves whicharmor at its default of 0.
        switch (armtip) {
            //head 0 arms 1 chest 2 hands 3 feet 4 horse 5
            case (armortip.head): whicharmor = 0; break;       
            case (armortip.arms): whicharmor = 1; break;      
            case (armortip.chest): whicharmor = 2; break;      
            case (armortip.hands): whicharmor = 3; break;     
            case (armortip.feet): whicharmor = 4; break;
            case (armortip.horse): whicharmor = 5; break;
        }
        // Each tier object must carry both an Image and a Button; otherwise loadheadscreen meets a
        // null reference.
        but1i = button1.GetComponent<Image>();
        but2i = button2.GetComponent<Image>();
        but3i = button3.GetComponent<Image>();
        but4i = button4.GetComponent<Image>();
        but1 = button1.GetComponent<Button>();
        but2 = button2.GetComponent<Button>();
        but3 = button3.GetComponent<Button>();
        but4 = button4.GetComponent<Button>();
        GameObject gm = GameObject.FindWithTag("GameController");
        annen = gm.GetComponent<GameMaster>();
        // Called before popcu is looked up, which works because loadheadscreen does not use the
        // popup.
        loadheadscreen();
        GameObject popscrees = GameObject.FindWithTag("popup");
        popcu = popscrees.GetComponent<popscr>();
    }

    private void OnEnable() {
        if(init){
            loadheadscreen();
        }
    }

    /// <summary>
    /// Sells any of the 24 items, not only this slot's. namba 1 to 24 selects name[namba - 1], in
    /// groups of four per slot in enum order, and the icon is helms[(namba - 1) % 4]. Tiers cost 2,
    /// 5, 8 and 12 gold, except the chest, which costs 3, 6, 9 and 14. For example, namba 10 is
    /// chest tier 2, Chain Mail, at 6 gold; with 4 gold the popup gets false and no reload
    /// coroutine starts. Any other namba does nothing.
    /// </summary>
    public void buyhead(int namba) {
        // Indexed as slot times four plus tier minus one. In the Turkish list, the chest and horse
        // groups share their first three names.
        string[] name = new string[24];
        if (ct.eng) {
            //HEAD
            name[0] = "Leather Cap";
            name[1] = "Chain Head Cover";
            name[2] = "Iron Helmet";
            name[3] = "Steel Helmet";
            //ARMs
            name[4] = "Leather Sleeves";
            name[5] = "Chain Sleeves";
            name[6] = "Reinforced Sleeves";
            name[7] = "Plated Sleeves";
            //CHEST
            name[8] = "Leather Armor";
            name[9] = "Chain Mail";
            name[10] = "Reinforced Chain Mail";
            name[11] = "Breast Plate";
            //HANDS    
            name[12] = "Leather Glovers";
            name[13] = "Chain Gauntlet";
            name[14] = "Reinforced Gauntlet";
            name[15] = "Steel Gauntlet";
            //FEET   
            name[16] = "Leather Boots";
            name[17] = "Chain Boots";
            name[18] = "Reinforced Boots";
            name[19] = "Steel Boots";
            //HORSE
            name[20] = "Leather Barding";
            name[21] = "Chain Barding";
            name[22] = "Reinforced Barding";
            name[23] = "Steel Barding";

        } else {
            //HEAD
            name[0] = "Deri Başlık";
            name[1] = "Zincir Başlık";
            name[2] = "Demir Miğfer";
            name[3] = "Çelik Miğfer";
            //ARMs
            name[4] = "Deri Kolluklar";
            name[5] = "Zincir Kolluklar";
            name[6] = "Güçlendirilmiş Kolluklar";
            name[7] = "Plakalı Kolluklar";
            //CHEST
            name[8] = "Deri Zırh";
            name[9] = "Zincir Zırh";
            name[10] = "Güçlendirilmiş Zırh";
            name[11] = "Plaka Zırh";
            //HANDS    
            name[12] = "Deri Eldiven";
            name[13] = "Zincir Eldiven";
            name[14] = "Güçlendirilmiş Eldiven";
            name[15] = "Plakalı Eldiven";
            //FEET   
            name[16] = "Deri Postal";
            name[17] = "Zincir Postal";
            name[18] = "Güçlendirilmiş Postal";
            name[19] = "Plakalı Postal";
            //HORSE
            name[20] = "Deri Zırh";
            name[21] = "Zincir Zırh";
            name[22] = "Güçlendirilmiş Zırh";
            name[23] = "Plakalı Zırh";
        }
        switch (namba) {
            case 1:
                if (annen.toplamganimet >= 2) {
                    // StartCoroutine runs only to the first wait, so buythis on the next line
                    // still executes before the coroutine checks the popup.
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[0], 2, 1, helms[0], true, namba);
                   
                }
                if (annen.toplamganimet < 2) popcu.buythis(name[0], 2, 1, helms[0], false, namba);
                break;
            case 2:
                if (annen.toplamganimet >= 5) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[1], 5, 1, helms[1], true, namba);
                }
                if (annen.toplamganimet < 5) popcu.buythis(name[1], 5, 1, helms[1], false, namba);
                break;
            case 3:
                if (annen.toplamganimet >= 8) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[2], 8, 1, helms[2], true, namba);
                }
                if (annen.toplamganimet < 8) popcu.buythis(name[2], 8, 1, helms[2], false, namba);
                break;
            case 4:
                if (annen.toplamganimet >= 12) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[3], 12, 1, helms[3], true, namba);
                }
                if (annen.toplamganimet < 12) popcu.buythis(name[3], 12, 1, helms[3], false, namba);
                break;
            case 5:
                if (annen.toplamganimet >= 2) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[4], 2, 1, helms[0], true, namba);
                }
                if (annen.toplamganimet < 2) popcu.buythis(name[4], 2, 1, helms[0], false, namba);
                break;
            case 6:
                if (annen.toplamganimet >= 5) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[5], 5, 1, helms[1], true, namba);
                }
                if (annen.toplamganimet < 5) popcu.buythis(name[5], 5, 1, helms[1], false, namba);
                break;
            case 7:
                if (annen.toplamganimet >= 8) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[6], 8, 1, helms[2], true, namba);
                }
                if (annen.toplamganimet < 8) popcu.buythis(name[6], 8, 1, helms[2], false, namba);
                break;
            case 8:
                if (annen.toplamganimet >= 12) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[7], 12, 1, helms[3], true, namba);
                }
                if (annen.toplamganimet < 12) popcu.buythis(name[7], 12, 1, helms[3], false, namba);
                break;
            case 9:
                if (annen.toplamganimet >= 3) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[8], 3, 1, helms[0], true, namba);
                }
                if (annen.toplamganimet < 3) popcu.buythis(name[8], 3, 1, helms[0], false, namba);
                break;
            case 10:
                if (annen.toplamganimet >= 6) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[9], 6, 1, helms[1], true, namba);
                }
                if (annen.toplamganimet < 6) popcu.buythis(name[9], 6, 1, helms[1], false, namba);
                break;
            case 11:
                if (annen.toplamganimet >= 9) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[10], 9, 1, helms[2], true, namba);
                }
                if (annen.toplamganimet < 9) popcu.buythis(name[10], 9, 1, helms[2], false, namba);
                break;
            case 12:
                if (annen.toplamganimet >= 14) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[11], 14, 1, helms[3], true, namba);
                }
                if (annen.toplamganimet < 14) popcu.buythis(name[11], 14, 1, helms[3], false, namba);
                break;
            case 13:
                if (annen.toplamganimet >= 2) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[12], 2, 1, helms[0], true, namba);
                }
                if (annen.toplamganimet < 2) popcu.buythis(name[12], 2, 1, helms[0], false, namba);
                break;
            case 14:
                if (annen.toplamganimet >= 5) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[13], 5, 1, helms[1], true, namba);
                }
                if (annen.toplamganimet < 5) popcu.buythis(name[13], 5, 1, helms[1], false, namba);
                break;
            case 15:
                if (annen.toplamganimet >= 8) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[14], 8, 1, helms[2], true, namba);
                }
                if (annen.toplamganimet < 8) popcu.buythis(name[14], 8, 1, helms[2], false, namba);
                break;
            case 16:
                if (annen.toplamganimet >= 12) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[15], 12, 1, helms[3], true, namba);
                }
                if (annen.toplamganimet < 12) popcu.buythis(name[15], 12, 1, helms[3], false, namba);
                break;
            case 17:
                if (annen.toplamganimet >= 2) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[16], 2, 1, helms[0], true, namba);
                }
                if (annen.toplamganimet < 2) popcu.buythis(name[16], 2, 1, helms[0], false, namba);
                break;
            case 18:
                if (annen.toplamganimet >= 5) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[17], 5, 1, helms[1], true, namba);
                }
                if (annen.toplamganimet < 5) popcu.buythis(name[17], 5, 1, helms[1], false, namba);
                break;
            case 19:
                if (annen.toplamganimet >= 8) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[18], 8, 1, helms[2], true, namba);
                }
                if (annen.toplamganimet < 8) popcu.buythis(name[18], 8, 1, helms[2], false, namba);
                break;
            case 20:
                if (annen.toplamganimet >= 12) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[19], 12, 1, helms[3], true, namba);
                }
                if (annen.toplamganimet < 12) popcu.buythis(name[19], 12, 1, helms[3], false, namba);
                break;
            case 21:
                if (annen.toplamganimet >= 2) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[20], 2, 1, helms[0], true, namba);
                }
                if (annen.toplamganimet < 2) popcu.buythis(name[20], 2, 1, helms[0], false, namba);
                break;
            case 22:
                if (annen.toplamganimet >= 5) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[21], 5, 1, helms[1], true, namba);
                }
                if (annen.toplamganimet < 5) popcu.buythis(name[21], 5, 1, helms[1], false, namba);
                break;
            case 23:
                if (annen.toplamganimet >= 8) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[22], 8, 1, helms[2], true, namba);
                }
                if (annen.toplamganimet < 8) popcu.buythis(name[22], 8, 1, helms[2], false, namba);
                break;
            case 24:
                if (annen.toplamganimet >= 12) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[23], 12, 1, helms[3], true, namba);
                }
                if (annen.toplamganimet < 12) popcu.buythis(name[23], 12, 1, helms[3], false, namba);
                break;

        }
        
    }

    /// <summary>
    /// Waits 0.4 seconds, then waits until popcu.ekranda is false, then reloads the tier buttons
    /// and the gold and silver text. This coroutine does not change ekranda itself.
    /// </summary>
    IEnumerator satisibaslat() {
        yield return new WaitForSeconds(0.4f);
        Debug.Log("wait until başladı");
        yield return new WaitUntil(()=> popcu.ekranda == false);
        Debug.Log("wait until bitti");
        loadheadscreen();     
    }

}
