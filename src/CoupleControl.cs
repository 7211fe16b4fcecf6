/*
 * Drives one pair of level buttons. The object's name gives a pair index, which becomes two
 * consecutive level numbers. Start finds the GameMaster and popup objects by tag and records the
 * last index whose ananinki value differs from 4. It then calls RefreshCouple, which paints each
 * button as locked, passed (buyable) or bought from that reached index and annen.maxlevel. The
 * pressbut methods read back the price text that the last refresh wrote, and then start the game,
 * ask for a replay, or offer a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoupleControl : MonoBehaviour {

    [Header("The Rest")]
    public Sprite sifir;
    public Sprite bir;
    public Sprite iki;
    public Sprite uc;
    public Sprite dort;

    public Sprite passedsagyol;
    public Sprite passedsolyol;

    public Sprite boughtsagyol;
    public Sprite boughtsolyol;

    public Sprite nonsagyol;
    public Sprite nonsolyol;

    public Sprite circava;
    public Sprite circur;

    public Sprite cirold;
    public Sprite cirdis;

    public Sprite ButonResim;
    public Sprite ButonBuy;
    public Sprite ButonLocked;
    public Sprite ButonCrest;

    public GameObject Buton1img;
    public GameObject Buton2img;

    public GameObject Buton1OT;
    public GameObject Buton2OT;

    public GameObject Buton1Price;
    public GameObject Buton2Price;

    public GameObject Buton1Crest;
    public GameObject Buton2Crest;

    public GameObject Buton1Yol;
    public GameObject Buton2Yol;

    public GameObject Buton1Cember;
    public GameObject Buton2Cember;

    public GameObject Buton1Yildiz;
    public GameObject Buton2Yildiz;

    public GameObject Buton1Text;
    public GameObject Buton2Text;

    /// <summary>
    /// Root buttons whose targetGraphic switches between their own Image and the matching OT
    /// overlay image as the state changes.
    /// </summary>
    public GameObject ButonA;
    public GameObject ButonB;

    public Text TitleA;
    public Text TitleB;

    public GameMaster annen;

	public int mod1lvl;
    public int mod2lvl;
    /// <summary>
    /// Highest index 0..50 whose ananinki value is not 4. It is computed only in Start, and it
    /// stays 0 if every value is 4.
    /// </summary>
    private int reachedlevel;
    private int x;
    private bool but1old;
    private bool but2old;
    public int chestLeft1;
    public int chestLeft2;
    public popscr popcu;
    private bool but1non = true;
    private bool but2non = true;

    void Start () {

        // Parses the pair index from names like "AC (3)": stripping "AC (" and ")" leaves "3",
        // giving mod1lvl 6 and mod2lvl 7. Any other name shape makes int.Parse throw, so the
        // object name must keep this format.
        string isimec = "" + gameObject.name;
        isimec = isimec.Replace("AC (", "");
        isimec = isimec.Replace(")", "");
        int mydom = int.Parse(isimec);
        mod1lvl = mydom * 2;
        mod2lvl = (mydom * 2) + 1;

        GameObject anneob = GameObject.FindWithTag("GameController");
        annen = anneob.GetComponent<GameMaster>();

        GameObject popObj = GameObject.FindWithTag("popup");
        if (popObj.GetComponent<Canvas>()) popObj.GetComponent<Canvas>().enabled = true;
        popcu = popObj.GetComponent<popscr>();

        // Scans a fixed 51 entries, so ananinki must hold at least 51 values. The last match wins:
        // values 4,4,2 followed only by 4s give reachedlevel 2.
        for (int i = 0; i < 51; i++)
        {
            if (annen.ananinki[i] != 4) reachedlevel = i;
        }
        TitleA.text = "" + annen.bolumismial(mod1lvl);
        TitleB.text = "" + annen.bolumismial(mod2lvl);

        chestLeft1 = annen.babaninki[mod1lvl];
        // For pair index 25, mod2lvl is 51, so babaninki is not read and chestLeft2 keeps its
        // previous value.
        if (mod2lvl < 51) chestLeft2 = annen.babaninki[mod2lvl];

        // Each indicator must exist among the children; if GetComponentInChildren returns null,
        // the transform access throws.
        ChestIndicatorRight cioka = GetComponentInChildren<ChestIndicatorRight>();
        cioka.transform.SetParent(Buton1Yol.transform);

        ChestIndicatorLeft cimiz = GetComponentInChildren<ChestIndicatorLeft>();
        cimiz.transform.SetParent(Buton2Yol.transform);

        RefreshCouple();

    }
    /// <summary>
    /// Recomputes both buttons' look from reachedlevel and annen.maxlevel. Later blocks overwrite
    /// what earlier ones set, so the maxlevel checks win over the reachedlevel checks. reachedlevel
    /// itself is only set in Start.
    /// </summary>
    public void RefreshCouple()
    {
        // Labels and prices start hidden on each refresh; only the branches below make them
        // visible again.
        Buton1Text.GetComponent<Text>().color = new Color(1, 1, 1, 0);
        Buton2Text.GetComponent<Text>().color = new Color(1, 1, 1, 0);
        Buton1Price.GetComponent<Text>().color = new Color(1, 1, 1, 0);
        Buton2Price.GetComponent<Text>().color = new Color(1, 1, 1, 0);

        // A value outside 0..4 matches no branch and leaves the previous sprite in place.
        x = annen.ananinki[mod1lvl];
        if (x == 0) Buton1Yildiz.GetComponent<Image>().sprite = sifir;
        if (x == 1) Buton1Yildiz.GetComponent<Image>().sprite = bir;
        if (x == 2) Buton1Yildiz.GetComponent<Image>().sprite = iki;
        if (x == 3) Buton1Yildiz.GetComponent<Image>().sprite = uc;
        if (x == 4) Buton1Yildiz.GetComponent<Image>().sprite = dort;

        // Guards the second button of the last pair when mod2lvl runs past the array.
        if (annen.ananinki.Length > mod2lvl)
        {
            x = annen.ananinki[mod2lvl];
            if (x == 0) Buton2Yildiz.GetComponent<Image>().sprite = sifir;
            if (x == 1) Buton2Yildiz.GetComponent<Image>().sprite = bir;
            if (x == 2) Buton2Yildiz.GetComponent<Image>().sprite = iki;
            if (x == 3) Buton2Yildiz.GetComponent<Image>().sprite = uc;
            if (x == 4) Buton2Yildiz.GetComponent<Image>().sprite = dort;
        }

        //Ayarlamalar

        if (reachedlevel < mod1lvl)
        {
            // Since mod2lvl is mod1lvl + 1, the three reachedlevel tests cover every case. Each
            // refresh therefore runs one non or passed method per button, so both price texts
            // always hold a number for int.Parse in the press handlers. Example: mod1lvl 6 with
            // reachedlevel 6 gives button 1 passed and button 2 locked.
            mod1non();
            mod2non();
        }
        if (reachedlevel == mod1lvl)
        {
            mod1passed();
            mod2non();
        }
        if (reachedlevel >= mod2lvl)
        {
            mod1passed();
            mod2passed();
        }

        // Example with mod1lvl 6 and mod2lvl 7: maxlevel 9 takes this block, 7 takes the next, and
        // 6 the one after. Below 6 none of them runs, leaving the reachedlevel result.
        if (annen.maxlevel > mod2lvl)           //bölümler alınmış vaziyet
        {
            mod1bought();
            mod2bought();
            Buton1Crest.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            Buton2Crest.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            // Bought levels keep their picture at half opacity with the crest shown.
            Buton1img.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            Buton2img.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            but1non = false;
            but2non = false;
            but1old = true;
            but2old = true;
        }

        if (annen.maxlevel == mod2lvl) // birinci bölüm alınmış difefte gitmek için
        {
            mod1bought(); //zaten var
            mod2passed();  //difefte satın almak için

            Buton1Crest.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            Buton1img.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);

            Buton1Text.GetComponent<Text>().color = new Color(0, 0, 0, 0);
            Buton2Text.GetComponent<Text>().color = new Color(0, 0, 0, 1);

            Buton2Crest.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            Buton2img.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            // The price text from mod2passed stays set but hidden; pressbutB skips buying because
            // maxlevel is not below mod2lvl.
            Buton2Price.GetComponent<Text>().color = new Color(1, 1, 1, 0);

            // Undoes the buy look from mod2passed: the overlay is hidden and ButonB's own Image
            // becomes its target graphic again.
            Buton2OT.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            ButonB.GetComponent<Button>().targetGraphic = ButonB.GetComponent<Image>();
            but1non = false; but2non = false; but1old = true; but2old = false; ////////// ayarlama yapıldı
        }

        // Only button 1 is set here, so button 2 keeps the state the reachedlevel checks gave it.
        if (annen.maxlevel == mod1lvl)
        {
            mod1passed(); //birinci bölümü satın almak için
            Buton1Text.GetComponent<Text>().color = new Color(0, 0, 0, 1);
            Buton2Text.GetComponent<Text>().color = new Color(0, 0, 0, 0);

            Buton1Crest.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            Buton1img.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            // The price text from mod1passed stays set but hidden; pressbutA ignores it because
            // maxlevel is not below mod1lvl.
            Buton1Price.GetComponent<Text>().color = new Color(1, 1, 1, 0);

            Buton1OT.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            ButonA.GetComponent<Button>().targetGraphic = ButonA.GetComponent<Image>();

            but1non = false;
            but1old = false;
            but2old = false;
        }


    }

    /// <summary>
    /// Puts button 1 in the buyable look: ring active, buy overlay shown, picture hidden and the
    /// price written out. The overlay becomes ButonA's target graphic.
    /// </summary>
    private void mod1passed()
    {
        Buton1Cember.GetComponent<Button>().interactable = true;
        Buton1Yol.GetComponent<Image>().sprite = passedsagyol;
        Buton1Cember.GetComponent<Image>().sprite = circava;

        Buton1OT.GetComponent<Image>().sprite = ButonBuy;
        Buton1OT.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        Buton1img.GetComponent<Image>().color = new Color(0.6f, 1, 1, 0f);

        // The text written here is what pressbutA later parses as the price.
        int fiyat = SetPrice(mod1lvl);
        Buton1Price.GetComponent<Text>().text = ""+fiyat;
        Buton1Price.GetComponent<Text>().color = new Color(1, 1, 1, 1);

        Buton1Crest.GetComponent<Image>().color = new Color(1,1,1,0);

        ButonA.GetComponent<Button>().targetGraphic = Buton1OT.GetComponent<Image>();

    }

    /// <summary>
    /// Mirror of mod1passed for button 2, priced from mod2lvl.
    /// </summary>
    private void mod2passed()
    {
        Buton2Cember.GetComponent<Button>().interactable = true;
        Buton2Yol.GetComponent<Image>().sprite = passedsolyol;
        Buton2Cember.GetComponent<Image>().sprite = circava;

        Buton2OT.GetComponent<Image>().sprite = ButonBuy;
        Buton2OT.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        Buton2img.GetComponent<Image>().color = new Color(0.6f, 1, 1, 0);

        int fiyat = SetPrice(mod2lvl);
        Buton2Price.GetComponent<Text>().text = "" + fiyat;
        Buton2Price.GetComponent<Text>().color = new Color(1, 1, 1, 1);

        Buton2Crest.GetComponent<Image>().color = new Color(1, 1, 1, 0);

        ButonB.GetComponent<Button>().targetGraphic = Buton2OT.GetComponent<Image>();

    }

    /// <summary>
    /// Hides the price but leaves its text unchanged, so pressbutA relies on the maxlevel tests,
    /// not the price, for bought levels.
    /// </summary>
    private void mod1bought()
    {
        Buton1Cember.GetComponent<Button>().interactable = true;
        Buton1Yol.GetComponent<Image>().sprite = boughtsagyol;
        Buton1Cember.GetComponent<Image>().sprite = cirold;
        Buton1OT.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Buton1Price.GetComponent<Text>().color = new Color(1, 1, 1, 0);

        ButonA.GetComponent<Button>().targetGraphic = ButonA.GetComponent<Image>();
    }

    private void mod2bought()
    {
        Buton2Cember.GetComponent<Button>().interactable = true;
        Buton2Yol.GetComponent<Image>().sprite = boughtsolyol;
        Buton2Cember.GetComponent<Image>().sprite = cirold;
        Buton2OT.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Buton2Price.GetComponent<Text>().color = new Color(1, 1, 1, 0);

        ButonB.GetComponent<Button>().targetGraphic = ButonB.GetComponent<Image>();
    }

    /// <summary>
    /// Locks button 1: the ring button stops being interactable and the price text becomes "0",
    /// which makes pressbutA skip its buy branch.
    /// </summary>
    private void mod1non()
    {
        Buton1Yol.GetComponent<Image>().sprite = nonsagyol;
        Buton1Cember.GetComponent<Image>().sprite = cirdis;
        Buton1Cember.GetComponent<Button>().interactable = false;

        Buton1OT.GetComponent<Image>().sprite = ButonLocked;
        Buton1OT.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        Buton1img.GetComponent<Image>().color = new Color(1, 0.6f, 1, 1);
        Buton1Crest.GetComponent<Image>().color = new Color(1, 1, 1, 0);

        Buton1Price.GetComponent<Text>().text = "0";
    }

    /// <summary>
    /// Same lock for button 2; its "0" price makes pressbutB skip buying.
    /// </summary>
    private void mod2non()
    {
        Buton2Yol.GetComponent<Image>().sprite = nonsolyol;
        Buton2Cember.GetComponent<Image>().sprite = cirdis;
        Buton2Cember.GetComponent<Button>().interactable = false;


        Buton2OT.GetComponent<Image>().sprite = ButonLocked;
        Buton2OT.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        Buton2img.GetComponent<Image>().color = new Color(1, 0.6f, 1, 1);
        Buton2Crest.GetComponent<Image>().color = new Color(1, 1, 1, 0);

        Buton2Price.GetComponent<Text>().text = "0";
    }

    /// <summary>
    /// Price grows by 2 for each level past maxlevel. Level 6 with maxlevel 4 costs (6 - 4) * 2 + 1
    /// = 5, and level 7 costs 7.
    /// </summary>
    private int SetPrice(int seviye)
    {
        int onlem = (seviye - annen.maxlevel) * 2 + 1;

        return onlem;
    }

    /// <summary>
    /// Hands mod1lvl to annen.hikayebas without checking this button's state.
    /// </summary>
    public void circA()
    {
         annen.hikayebas(mod1lvl);
    }

    public void circB()
    {
        annen.hikayebas(mod2lvl);
    }

    /// <summary>
    /// At maxlevel the game starts, below it a replay prompt opens, and above it a price text above
    /// zero runs the buy flow.
    /// </summary>
    public void pressbutA()
    {
        if(annen.maxlevel == mod1lvl)
        {
            PlayerPrefs.SetInt("cl", mod1lvl);
            Debug.Log("CL'yi" + mod1lvl + "yaptım ve oyunu başlatıyorum");
            annen.startscene();
        }

        if (annen.maxlevel > mod1lvl)
        {
            PlayerPrefs.SetInt("cl", mod1lvl);
            Debug.Log("CL'yi" + mod1lvl + "yaptım ve soruyorum: eski çekpointten başlamak istediğine emin misin?");
            popcu.eskistart();
        }

        // The three maxlevel tests exclude each other, so at most one path acts. The price is
        // parsed back from the Text that RefreshCouple filled.
        int luvelFiyat = int.Parse(Buton1Price.GetComponent<Text>().text);
        if (luvelFiyat > 0 && annen.maxlevel < mod1lvl)
        {
            // Both gold checks compare against the same total, so exactly one fires. Too little
            // gold shows one message picked by ct.eng; otherwise "cl" is saved and popcu.levelbuy
            // gets the price and level.
            if (annen.toplamganimet < luvelFiyat)
            {
                if(ct.eng) popcu.activatesingle("Not enough gold to unlock this checkpoint\n Try an earlier level");
                else popcu.activatesingle("Bu bölümü açmak için yeterince altının yok\nDaha önceki bölümlerden birini dene");
            }

            if (annen.toplamganimet >= luvelFiyat)
            {
                PlayerPrefs.SetInt("cl", mod1lvl);
                popcu.levelbuy(luvelFiyat, mod1lvl);
            }


        }
    }

    /// <summary>
    /// Same flow as pressbutA for the second button, using mod2lvl and Buton2Price.
    /// </summary>
    public void pressbutB()
    {
        if (annen.maxlevel == mod2lvl)
        {
            PlayerPrefs.SetInt("cl", mod2lvl);
            Debug.Log("CL'yi" + mod2lvl + "yaptım ve oyunu başlatıyorum");
            annen.startscene();
        }

        if (annen.maxlevel > mod2lvl)
        {
            PlayerPrefs.SetInt("cl", mod2lvl);
            Debug.Log("CL'yi" + mod2lvl + "yaptım ve soruyorum: eski çekpointten başlamak istediğine emin misin?");
            popcu.eskistart();
        }


        int luvelFiyat = int.Parse(Buton2Price.GetComponent<Text>().text);
        if (luvelFiyat > 0 && annen.maxlevel < mod2lvl)
        {
            if (annen.toplamganimet < luvelFiyat)
            {
                if (ct.eng) popcu.activatesingle("Not enough gold to unlock this checkpoint\n Try an earlier level");
                else popcu.activatesingle("Bu bölümü açmak için yeterince altının yok\nDaha önceki bölümlerden birini dene");
            }

            if (annen.toplamganimet >= luvelFiyat)
            {
                PlayerPrefs.SetInt("cl", mod2lvl);
                popcu.levelbuy(luvelFiyat, mod2lvl);
            }


        }
    }

}
