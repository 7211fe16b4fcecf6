/*
 * Runs the life-book upgrade screen. It reads the shared GameMaster for gold, silver, maximum
 * life, armor tiers and the five owned-book flags, and greys out each book already owned. Start
 * finds the GameMaster and the popup by tag, then refres redraws the screen, and OnEnable repeats
 * the redraw each time the panel reopens. buylifebook hands an item to the popup; if the player
 * can afford it, a coroutine redraws the screen once the popup reports it is closed. The report
 * adds armor points to maximum life to choose one of five protection ratings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Advance_Life : MonoBehaviour {
    /// <summary>
    /// Entries 0 to 4 in butons and coins pair with annen.life 0 to 4, one entry per book.
    /// </summary>
    public Button[] butons = new Button[5];
    public GameObject[] coins = new GameObject[5];
    public Text Gold;
    public Text Silver;
    /// <summary>
    /// imgs[0] is the sprite for an owned book's button, and imgs[1] to imgs[5] are the popup icons
    /// for books 0 to 4, so the array needs at least six entries.
    /// </summary>
    public Sprite[] imgs;
    public Text report;
    public Image pieimg;
    GameMaster annen;
    popscr popcu;
    bool initialized = false;
    int toplamcan;
    /// <summary>
    /// Set at the top of Start because Unity calls OnEnable before Start on the first activation,
    /// and refres must wait until the references below exist.
    /// </summary>
    bool init = false;

    // Start is called before the first frame update
    void Start() {
        init = true;
        GameObject gm = GameObject.FindWithTag("GameController");
        annen = gm.GetComponent<GameMaster>();
        GameObject popscrees = GameObject.FindWithTag("popup");
        popcu = popscrees.GetComponent<popscr>();
        report.text = ct.eng ? "Total Life: " + annen.canmax + " points\nTotal Armor: " + zirhhesapla() + " points\nProtection Level: " + protlevcalc() : "Toplam Can: " + annen.canmax + " puan\nToplam Zırh: " + zirhhesapla() + " puan\nSavunma Seviyesi: " + protlevcalc();
        initialized = true;
        refres();
    }
    private void OnEnable() {
        if (init) refres();
    }

    private void refres() {
        Gold.text = string.Empty + annen.toplamganimet;
        Silver.text = string.Empty + annen.silver;
        // Called before canmax is read, so the report shows whatever value this call leaves in
        // canmax.
        annen.canmaxla();
        report.text = ct.eng ? "Total Life: " + annen.canmax + " points\nTotal Armor: " + zirhhesapla() + " points\nProtection Level: " + protlevcalc() : "Toplam Can: " + annen.canmax + " puan\nToplam Zırh: " + zirhhesapla() + " puan\nSavunma Seviyesi: " + protlevcalc();

        // Only owned books are changed. A false flag leaves the button as it is, so a button
        // disabled earlier is not re-enabled here.
        if (annen.life[0]) {
            butons[0].interactable = false;
            butons[0].image.sprite = imgs[0];
            coins[0].SetActive(false);
        }
        if (annen.life[1]) {
            butons[1].interactable = false;
            butons[1].image.sprite = imgs[0];
            coins[1].SetActive(false);
        }
        if (annen.life[2]) {
            butons[2].interactable = false;
            butons[2].image.sprite = imgs[0];
            coins[2].SetActive(false);
        }
        if (annen.life[3]) {
            butons[3].interactable = false;
            butons[3].image.sprite = imgs[0];
            coins[3].SetActive(false);
        }
        if (annen.life[4]) {
            butons[4].interactable = false;
            butons[4].image.sprite = imgs[0];
            coins[4].SetActive(false);
        }

    }

    /// <summary>
    /// Sums armor and maximum life, sorts the total into five bands, and sets the pie fill to 0.2,
    /// 0.4, 0.6, 0.8 or 1 as a side effect. The bands cover every integer. For example, 35 armor
    /// plus 110 life is 145, which falls in the band from 135 to 184, so the result is Moderate
    /// with a fill of 0.6.
    /// </summary>
    string protlevcalc() {
        string calc = "Meh";
        int toplam = zirhhesapla();
        toplam += annen.canmax;
        if (toplam < 80) {
            pieimg.fillAmount = 0.2f;
            return ct.eng ? "Weak" : "Zayıf";
        }

        if (toplam < 135 && toplam >= 80) {
            pieimg.fillAmount = 0.4f;
            return ct.eng ? "Meager" : "Vasat";
        }

        if (toplam < 185 && toplam >= 135) {
            pieimg.fillAmount = 0.6f;
            return ct.eng ? "Moderate" : "Makul";
        }

        if (toplam < 260 && toplam >= 185) {
            pieimg.fillAmount = 0.8f;
            return ct.eng ? "Very Good" : "Çok İyi";
        }

        if (toplam >= 260) {
            pieimg.fillAmount = 1f;
            return ct.eng ? "Like a Fortress" : "Kale Gibi";
        }
        return calc;
    }

    /// <summary>
    /// Tiers 1 to 4 add 5, 10, 15 or 20 points per slot, and the chest adds 10, 15, 20 or 25; any
    /// other tier value adds nothing. Slots are indexed by the enum member's GetHashCode, which for
    /// these int-based members is the declared position 0 to 5. For example, head tier 2 and chest
    /// tier 4 give 35, and all six slots at tier 4 give 125.
    /// </summary>
    public int zirhhesapla() {
        int zirhp = 0;
        if (annen.armr[UI_Armor_HeadReg.armortip.head.GetHashCode()] == 1) zirhp += 5;
        if (annen.armr[UI_Armor_HeadReg.armortip.head.GetHashCode()] == 2) zirhp += 10;
        if (annen.armr[UI_Armor_HeadReg.armortip.head.GetHashCode()] == 3) zirhp += 15;
        if (annen.armr[UI_Armor_HeadReg.armortip.head.GetHashCode()] == 4) zirhp += 20;

        if (annen.armr[UI_Armor_HeadReg.armortip.arms.GetHashCode()] == 1) zirhp += 5;
        if (annen.armr[UI_Armor_HeadReg.armortip.arms.GetHashCode()] == 2) zirhp += 10;
        if (annen.armr[UI_Armor_HeadReg.armortip.arms.GetHashCode()] == 3) zirhp += 15;
        if (annen.armr[UI_Armor_HeadReg.armortip.arms.GetHashCode()] == 4) zirhp += 20;

        if (annen.armr[UI_Armor_HeadReg.armortip.chest.GetHashCode()] == 1) zirhp += 10;
        if (annen.armr[UI_Armor_HeadReg.armortip.chest.GetHashCode()] == 2) zirhp += 15;
        if (annen.armr[UI_Armor_HeadReg.armortip.chest.GetHashCode()] == 3) zirhp += 20;
        if (annen.armr[UI_Armor_HeadReg.armortip.chest.GetHashCode()] == 4) zirhp += 25;

        if (annen.armr[UI_Armor_HeadReg.armortip.hands.GetHashCode()] == 1) zirhp += 5;
        if (annen.armr[UI_Armor_HeadReg.armortip.hands.GetHashCode()] == 2) zirhp += 10;
        if (annen.armr[UI_Armor_HeadReg.armortip.hands.GetHashCode()] == 3) zirhp += 15;
        if (annen.armr[UI_Armor_HeadReg.armortip.hands.GetHashCode()] == 4) zirhp += 20;

        if (annen.armr[UI_Armor_HeadReg.armortip.feet.GetHashCode()] == 1) zirhp += 5;
        if (annen.armr[UI_Armor_HeadReg.armortip.feet.GetHashCode()] == 2) zirhp += 10;
        if (annen.armr[UI_Armor_HeadReg.armortip.feet.GetHashCode()] == 3) zirhp += 15;
        if (annen.armr[UI_Armor_HeadReg.armortip.feet.GetHashCode()] == 4) zirhp += 20;

        if (annen.armr[UI_Armor_HeadReg.armortip.horse.GetHashCode()] == 1) zirhp += 5;
        if (annen.armr[UI_Armor_HeadReg.armortip.horse.GetHashCode()] == 2) zirhp += 10;
        if (annen.armr[UI_Armor_HeadReg.armortip.horse.GetHashCode()] == 3) zirhp += 15;
        if (annen.armr[UI_Armor_HeadReg.armortip.horse.GetHashCode()] == 4) zirhp += 20;

        return zirhp;
    }

    /// <summary>
    /// namba 40 to 44 selects name 0 to 4, a cost of 5, 10, 15, 20 or 25 gold, and icon imgs[1] to
    /// imgs[5]; any other value does nothing. For example, namba 42 with 12 gold calls buythis with
    /// Principles of Riding, 15 and false, and no redraw coroutine starts.
    /// </summary>
    public void buylifebook(int namba) {
        string[] name = new string[5];
        if (ct.eng) {
            name[0] = "Smithing Materials";
            name[1] = "Projectile Dynamics";
            name[2] = "Principles of Riding";
            name[3] = "Raid Economics";
            name[4] = "Imperial Politics";
        } else {
            name[0] = "Demircilik İlmi";
            name[1] = "Ok-Yay Dinamiği";
            name[2] = "At Binme Prensipleri";
            name[3] = "Akın Ekonomisi";
            name[4] = "İmparatorluk Siyaseti";

        }
        switch (namba) {
            case 40:
                if (annen.toplamganimet >= 5) {
                    // StartCoroutine runs only to the first wait, so buythis on the next line
                    // still executes before the coroutine checks the popup.
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[0], 5, 1, imgs[1], true, namba);
                }
                if (annen.toplamganimet < 5) {
                    popcu.buythis(name[0], 5, 1, imgs[1], false, namba);
                }
                break;

            case 41:
                if (annen.toplamganimet >= 10) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[1], 10, 1, imgs[2], true, namba);
                }
                if (annen.toplamganimet < 10) {
                    popcu.buythis(name[1], 10, 1, imgs[2], false, namba);
                }
                break;
            case 42:
                if (annen.toplamganimet >= 15) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[2], 15, 1, imgs[3], true, namba);
                }
                if (annen.toplamganimet < 15) {
                    popcu.buythis(name[2], 15, 1, imgs[3], false, namba);
                }
                break;
            case 43:
                if (annen.toplamganimet >= 20) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[3], 20, 1, imgs[4], true, namba);
                }
                if (annen.toplamganimet < 20) {
                    popcu.buythis(name[3], 20, 1, imgs[4], false, namba);
                }
                break;
            case 44:
                if (annen.toplamganimet >= 25) {
                    StartCoroutine(satisibaslat());
                    popcu.buythis(name[4], 25, 1, imgs[5], true, namba);
                }
                if (annen.toplamganimet < 25) {
                    popcu.buythis(name[4], 25, 1, imgs[5], false, namba);
                }
                break;
        }
       
    }

    /// <summary>
    /// After 0.4 seconds, waits for popcu.ekranda to become false, sets it back to true and
    /// redraws. Unlike the armor screen's coroutine, this one sets that flag itself.
    /// </summary>
    IEnumerator satisibaslat() {
        yield return new WaitForSeconds(0.4f);
        Debug.Log("wait until başladı");
        yield return new WaitUntil(() => popcu.ekranda == false);
        Debug.Log("wait until bitti");
        popcu.ekranda = true;
        refres();
    }
}
