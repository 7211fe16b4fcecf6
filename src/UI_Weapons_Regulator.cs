/*
 * Fills the loadout screen from GameMaster's wpns array. wpns[0] selects one of seven bows (0 to
 * 6), wpns[13] the lance (7 to 9 or -1), and wpns[14] the side item (10 to 12 or -1). Each
 * selection picks an icon from weapons by the same index and sets a description with name and
 * condition. refresher does all of this and runs from Start and on each later enable. Breakable
 * items read their condition from wpns at the item's own index.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Weapons_Regulator : MonoBehaviour
{
    public GameMaster annen;
    public Image slotbow, slotlance, slotsides;
    public Sprite hollowslot, transparent;
    public Sprite simplebowslotimg;
    public Image iconbow, iconlance, iconsides;
    /// <summary>
    /// False until Start finds annen, so the OnEnable that precedes the first Start does not call
    /// refresher.
    /// </summary>
    private bool initialized;
    /// <summary>
    /// Indexed by item number, so it needs entries up to 12. Entry 0 is not read here, because bow
    /// 0 shows the transparent sprite.
    /// </summary>
    public Sprite[] weapons;
    public Text gold, silver;
    public Text BowDes, LanceDes, SidesDes;
    // Start is called before the first frame update
    void Start()
    {
        GameObject myGOinfo = GameObject.FindWithTag("GameController");
        annen = myGOinfo.GetComponent<GameMaster>();
        initialized = true;
        refresher();
    }

    private void OnEnable()
    {
        if (initialized)
        { refresher(); }
    }

    private void refresher()
    {
        gold.text = "" + annen.toplamganimet;
        silver.text = "" + annen.silver;
        // Bow 0 is the only one with no icon and its own slot sprite, simplebowslotimg. The other
        // bows use weapons[n] on hollowslot.
        if (annen.wpns[0] == 0 ) { iconbow.sprite = transparent; slotbow.sprite = simplebowslotimg;
            if (ct.eng)
            {
                BowDes.text = ("Simple Bow" + "\n" + "Condition: " + "Unbreakable");
            }
            else { BowDes.text = ("Basit Yay" + "\n" + "Durumu: " + "Kırılmaz"); }
              }
        // Bows 1, 3 and 5 are breakable and show their condition out of 300, 100 and 100, read
        // from wpns[1], wpns[3] and wpns[5]. Bows 2, 4 and 6 show Unbreakable.
        if (annen.wpns[0] == 1 ) { iconbow.sprite = weapons[1]; slotbow.sprite = hollowslot;
            if (ct.eng)
            {
                BowDes.text = ("Fast Shooter" + "\n" + "Condition: " + annen.wpns[1] + "/300");
            }
            else { BowDes.text = ("Yağlı Sadak" + "\n" + "Durumu: " + annen.wpns[1] + "/300"); }
             }
        if (annen.wpns[0] == 2)
        {
            iconbow.sprite = weapons[2]; slotbow.sprite = hollowslot;
            if (ct.eng)
            {
                BowDes.text = ("Greased Lightning" + "\n" + "Condition: " + "Unbreakable");
            }
            else { BowDes.text = ("Yıldırım Sadağı" + "\n" + "Durumu: " + "Kırılmaz"); }
        }
        if (annen.wpns[0] == 3) { iconbow.sprite = weapons[3]; slotbow.sprite = hollowslot;
            if (ct.eng)
            {
                BowDes.text = ("Triple Shooter" + "\n" + "Condition: " + annen.wpns[3] + "/100");
            }
            else { BowDes.text = ("Üçlü Yay" + "\n" + "Durumu: " + annen.wpns[3] + "/100"); }
        }
        if (annen.wpns[0] == 4) { iconbow.sprite = weapons[4]; slotbow.sprite = hollowslot;
            if (ct.eng)
            {
                BowDes.text = ("Trinity Bow" + "\n" + "Condition: " + "Unbreakable");
            }
            else { BowDes.text = ("Üçer Döver" + "\n" + "Durumu: " + "Kırılmaz"); }
        }
        if (annen.wpns[0] == 5) { iconbow.sprite = weapons[5]; slotbow.sprite = hollowslot;
            if (ct.eng)
            {
                BowDes.text = ("Fiver Blaster" + "\n" + "Condition: " + annen.wpns[5] + "/100");
            }
            else { BowDes.text = ("Beşli Yay" + "\n" + "Durumu: " + annen.wpns[5] + "/100"); }
        }
        if (annen.wpns[0] == 6) { iconbow.sprite = weapons[6]; slotbow.sprite = hollowslot;
            if (ct.eng)
            {
                BowDes.text = ("Penta Doom" + "\n" + "Condition: " + "Unbreakable");
            }
            else { BowDes.text = ("Beşi Bir Derde" + "\n" + "Durumu: " + "Kırılmaz"); }
        }
        // With no lance equipped, only the text changes; iconlance and slotlance keep the sprites
        // they already had.
        if (annen.wpns[13] == -1)
        {
            if (ct.eng)
            {
                LanceDes.text = "None";
            }
            else { LanceDes.text = "Yok"; }
        }
        // Lance condition comes from wpns at the equipped index, for example wpns[13] = 8 reads
        // wpns[8] out of 50.
        if (annen.wpns[13] == 7) { iconlance.sprite = weapons[7]; slotlance.sprite = hollowslot;
            if (ct.eng)
            {
                LanceDes.text = ("Wooden Spear" + "\n" + "Condition: " + annen.wpns[7] + "/20");
            }
            else { LanceDes.text = ("Kürdan" + "\n" + "Durumu: " + annen.wpns[7] + "/20");}
        }
        if (annen.wpns[13] == 8) { iconlance.sprite = weapons[8]; slotlance.sprite = hollowslot;
            if (ct.eng)
            {
                LanceDes.text = ("Iron Lance" + "\n" + "Condition: " + annen.wpns[8] + "/50");
            }
            else { LanceDes.text = ("Demir Şiş" + "\n" + "Durumu: " + annen.wpns[8] + "/50"); }
             }
        if (annen.wpns[13] == 9) { iconlance.sprite = weapons[9]; slotlance.sprite = hollowslot;
            if (ct.eng)
            {
                LanceDes.text = ("The Stinger" + "\n" + "Condition: " + "Unbreakable");
            }
            else { LanceDes.text = ("Çelik Kazık" + "\n" + "Durumu: " + "Kırılmaz"); }
        }
        // The side slot follows the lance pattern: -1 changes only the text, 10 and 11 show
        // condition out of 20 and 50, and 12 shows Unbreakable.
        if (annen.wpns[14] == -1)
        {
            if (ct.eng)
            {
                SidesDes.text = "None";
            }
            else { SidesDes.text = "Yok"; }
        }
        if (annen.wpns[14] == 10) { iconsides.sprite = weapons[10]; slotsides.sprite = hollowslot;
            if (ct.eng)
            {
                SidesDes.text = ("Side Blades" + "\n" + "Condition: " + annen.wpns[10] + "/20");
            }
            else { SidesDes.text = ("Yancı Bıçaklar" + "\n" + "Durumu: " + annen.wpns[10] + "/20"); }
           
        }
        if (annen.wpns[14] == 11) { iconsides.sprite = weapons[11]; slotsides.sprite = hollowslot;
            if (ct.eng)
            {
                SidesDes.text = ("Iron Blades" + "\n" + "Condition: " + annen.wpns[11] + "/50");
            }
            else { SidesDes.text = ("Demir Kanatlar" + "\n" + "Durumu: " + annen.wpns[11] + "/50"); }
        }
        if (annen.wpns[14] == 12) { iconsides.sprite = weapons[12]; slotsides.sprite = hollowslot;
            if (ct.eng)
            {
                SidesDes.text = ("Steel Wings" + "\n" + "Condition: " + "Unbreakable");
            }
            else { SidesDes.text = ("Ustura Rüzgarı" + "\n" + "Durumu: " + "Kırılmaz"); }
        }
    }
}
