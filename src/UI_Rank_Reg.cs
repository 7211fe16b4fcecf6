/*
 * Drives a Unity panel that shows the player's rank, achievements, medals, chests and land deeds,
 * all read from the shared GameMaster, and lets its buttons spend or claim against those counters.
 * Start finds the GameMaster and popup by tag, chooses English or Turkish from the system
 * language, and calls refres, which rebuilds every section. OnEnable repeats that rebuild once
 * Start has run. Each pay method (achievepay, medalpay, deedpay) changes GameMaster counters,
 * calls Save, then calls refres so texts and buttons match the new numbers. Chest opening is split
 * in two: chestsummon fades to black and spawns the chest opener, and chestopenedcall fades back
 * and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Every section reads and writes annen's arrays by fixed index, so any change to the layout of
/// extras, trsr, armr or ananinki in GameMaster must be mirrored here.
/// </summary>
public class UI_Rank_Reg : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start with the GameMaster found by tag, so any value set in the inspector is
    /// replaced.
    /// </summary>
    public GameMaster annen;
    
    /// <summary>
    /// Badge that achievecalculate switches on when it finds an unclaimed achievement whose
    /// condition is met, and that achievepay switches off after a claim.
    /// </summary>
    public Image achNotif;
    
    public Text Ranktxt;
    public Image rankim;
    /// <summary>
    /// rankcalculate indexes entries 0 to 11, so this array needs at least twelve sprites.
    /// </summary>
    public Sprite[] ranks;
    
    public Text medaltxt; public Button ButMedal, ButLand, ButChest;
    /// <summary>
    /// AchBut[k] belongs to the flag extras[k + 3], and achievecalculate uses indexes 0 to 14, so
    /// fifteen buttons are needed.
    /// </summary>
    public Text fieftxt; public Button[] AchBut; public GameObject SilverAch,GoldAch;
    /// <summary>
    /// medalcalculate enables MedBut[0] to MedBut[3] at 1, 3, 5 and 10 medals, which match the
    /// costs of medalpay cases 1 to 4.
    /// </summary>
    public Text chesttxt; public Button[] MedBut; public GameObject medalamount, goldinmedal;
    public Text perdaytext; public GameObject deedamount; public Button deedsellbut;
    public GameObject deedsilver;
    
    /// <summary>
    /// blackim is cached from blackobj in Start, and both chest coroutines fade only its alpha.
    /// </summary>
    public GameObject blackobj; Image blackim; 
    public Canvas popupcanvas;
    public GameObject chestopener; public GameObject xC;
    
    /// <summary>
    /// True for every system language except Turkish, so English is the fallback for all others.
    /// </summary>
    bool eng;
    public popscr popcu;

    /// <summary>
    /// Set at the end of Start and checked in OnEnable.
    /// </summary>
    bool initialized = false;
    /// <summary>
    /// Assigned to each achievement button whose reward has already been claimed, so claimed
    /// buttons use these sprites.
    /// </summary>
    public SpriteState sprState = new SpriteState();

    void Start()
    {
        // The scene must contain objects tagged "GameController" and "popup" that carry these
        // components, or the GetComponent calls fail on a null object.
        GameObject dyan = GameObject.FindWithTag("GameController");
        annen = dyan.GetComponent<GameMaster>();

        GameObject nepo = GameObject.FindWithTag("popup");
        popcu = nepo.GetComponent<popscr>();
 
        blackim = blackobj.GetComponent<Image>();

        if (Application.systemLanguage == SystemLanguage.Turkish)
        { eng = false; }
        else
        { eng = true; }

        // First fill of every section, run only after annen and blackim are assigned.
        refres();
        initialized = true;
    }

    void OnEnable()
    {
        // Unity calls OnEnable before Start on the first activation, when annen is still unset, so
        // refres waits for initialized and only reruns on later re-enables.
        if (initialized) { refres(); }
    }


    /// <summary>
    /// Rebuilds every section from annen. The five steps share no state with each other, and every
    /// pay method calls this after changing counters.
    /// </summary>
    public void refres()
    {
        achievecalculate();
        rankcalculate();
        medalcalculate();
        chestcalculate();
        deedcalculate();
    }

    void achievecalculate()
    {
        // Cleared first so that the badge reflects only what the checks below find on this pass.
        achNotif.enabled = false;
        SilverAch.GetComponentInChildren<Text>().text = ("" + annen.silver);
        GoldAch.GetComponentInChildren<Text>().text = ("" + annen.toplamganimet);

        // extras[3] to extras[17] are claim flags for achievements: 0 means not yet claimed, and a
        // nonzero value means claimed, which disables the button and hides its label.
        if (annen.extras[3] == 0)
        {
            // Met only when all six of armr[0] to armr[5] are at least 1; the next check raises
            // that bar to 3.
            if (annen.armr[0] >= 1 && annen.armr[1] >= 1 && annen.armr[2] >= 1 && annen.armr[3] >= 1 && annen.armr[4] >= 1 && annen.armr[5] >= 1)
            { achNotif.enabled = true; AchBut[0].interactable = true; AchBut[0].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[0].interactable = false; AchBut[0].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[4] == 0)
        {
            if (annen.armr[0] >= 3 && annen.armr[1] >= 3 && annen.armr[2] >= 3 && annen.armr[3] >= 3 && annen.armr[4] >= 3 && annen.armr[5] >= 3)
            { achNotif.enabled = true; AchBut[1].interactable = true; AchBut[1].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { achNotif.enabled = false; AchBut[1].interactable = false; AchBut[1].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[5] == 0)
        {
            if (annen.tkiaeskiya >= 50)
            { achNotif.enabled = true; AchBut[2].interactable = true; AchBut[2].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[2].interactable = false; AchBut[2].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[6] == 0)
        {
            // Strictly greater than 6, so reachedlevel() must return 7 or more.
            if (annen.reachedlevel() > 6)
            { achNotif.enabled = true; AchBut[3].interactable = true; AchBut[3].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[3].interactable = false; AchBut[3].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[7] == 0)
        {
            if (annen.tkiaeskiya >= 500)
            { achNotif.enabled = true; AchBut[4].interactable = true; AchBut[4].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[4].interactable = false; AchBut[4].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[8] == 0)
        {
            if (annen.tkiamiz >= 100)
            { achNotif.enabled = true; AchBut[5].interactable = true; AchBut[5].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[5].interactable = false; AchBut[5].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[9] == 0)
        {
            if (annen.tkiaokcu >= 200)
            { achNotif.enabled = true; AchBut[6].interactable = true; AchBut[6].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[6].interactable = false; AchBut[6].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[10] == 0)
        {
            // The same counter topyol backs two tiers, 10000 here and 50000 for extras[11].
            if (annen.topyol >= 10000)
            { achNotif.enabled = true; AchBut[7].interactable = true; AchBut[7].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[7].interactable = false; AchBut[7].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[11] == 0)
        {
            if (annen.topyol >= 50000)
            { achNotif.enabled = true; AchBut[8].interactable = true; AchBut[8].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[8].interactable = false; AchBut[8].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[12] == 0)
        {
            if (annen.tkiasovalye >= 75)
            { achNotif.enabled = true; AchBut[9].interactable = true; AchBut[9].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[9].interactable = false; AchBut[9].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[13] == 0)
        {
            if (annen.tkiaatli >= 75)
            { achNotif.enabled = true; AchBut[10].interactable = true; AchBut[10].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[10].interactable = false; AchBut[10].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[14] == 0)
        {
            if (annen.topkacan >= 75)
            { achNotif.enabled = true; AchBut[11].interactable = true; AchBut[11].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[11].interactable = false; AchBut[11].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[15] == 0)
        {
            if (annen.topgocen >= 50)
            { achNotif.enabled = true; AchBut[12].interactable = true; AchBut[12].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[12].interactable = false; AchBut[12].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[16] == 0)
        {
            // medal counts medals still kept, so selling medals through medalpay can drop the
            // player back below 20 or 40.
            if (annen.medal >= 20)
            { achNotif.enabled = true; AchBut[13].interactable = true; AchBut[13].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[13].interactable = false; AchBut[13].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.extras[17] == 0)
        {
            if (annen.medal >= 40)
            { achNotif.enabled = true; AchBut[14].interactable = true; AchBut[14].gameObject.GetComponentInChildren<Text>().enabled = true; }
        }
        else
        { AchBut[14].interactable = false; AchBut[14].gameObject.GetComponentInChildren<Text>().enabled = false; }

        // Maps flag index to button index by subtracting 3. For example, extras[10] == 1 gives
        // AchBut[7] the claimed sprite state.
        for (int i = 3; i<18; i++)
        {
            if (annen.extras[i] == 1)
            { AchBut[i - 3].spriteState = sprState; }
        }

    }

    /// <summary>
    /// indis is the extras index of the achievement (3 to 17), not the AchBut index. Indexes 3, 4,
    /// 10 and 11 pay silver, and every other case pays toplamganimet.
    /// </summary>
    public void achievepay(int indis)
    {
        SoundManager.instance.PlayRndSFX(annen.click);
        // The flag is set before the reward, so the closing refres sees it as claimed and disables
        // the button. silk records which counter grew so that the right display pulses.
        annen.extras[indis] = 1; bool silk = true;

        switch(indis)
        {
            case 3: { annen.silver += 150; achNotif.enabled = false; } break;
            case 4: { annen.silver += 300; achNotif.enabled = false; } break;
            case 5: { annen.toplamganimet += 2; silk = false;  achNotif.enabled = false; } break;
            case 6: { annen.toplamganimet += 3; silk = false; achNotif.enabled = false; } break;
            case 7: { annen.toplamganimet += 4; silk = false; achNotif.enabled = false; } break;
            case 8: { annen.toplamganimet += 6; silk = false; achNotif.enabled = false; } break;
            case 9: { annen.toplamganimet += 8; silk = false; achNotif.enabled = false; } break;
            case 10: { annen.silver += 300; achNotif.enabled = false; } break;
            case 11: { annen.silver += 500; achNotif.enabled = false; } break;
            case 12: { annen.toplamganimet += 6; silk = false; achNotif.enabled = false; } break;
            case 13: { annen.toplamganimet += 8; silk = false; achNotif.enabled = false; } break;
            case 14: { annen.toplamganimet += 6; silk = false; achNotif.enabled = false; } break;
            case 15: { annen.toplamganimet += 6; silk = false; achNotif.enabled = false; } break;
            case 16: { annen.toplamganimet += 10; silk = false; achNotif.enabled = false; } break;
            case 17: { annen.toplamganimet += 30; silk = false; achNotif.enabled = false; } break;
        }

        // Saves first and then writes the two totals straight away, so they change before refres
        // rebuilds the rest.
        annen.Save(); SilverAch.GetComponentInChildren<Text>().text = ("" + annen.silver);
        GoldAch.GetComponentInChildren<Text>().text = ("" + annen.toplamganimet);
        // Fires the "sisir" trigger on the display of the currency that was paid out: silver when
        // silk stayed true, gold otherwise.
        if (silk)
        { SilverAch.GetComponent<Animator>().SetTrigger("sisir"); }
        else
        { GoldAch.GetComponent<Animator>().SetTrigger("sisir"); }

        // Recomputes all sections, which turns the claimed button off and applies sprState to it.
        refres();
    }

    /// <summary>
    /// Exchanges kept medals for gold and counts them as sold in extras[2]. Case 1 turns 1 medal
    /// into 1 gold, case 2 turns 3 into 5, case 3 turns 5 into 10, and case 4 turns 10 into 40.
    /// This method does not check medal; the button thresholds in medalcalculate match these costs.
    /// </summary>
    public void medalpay(int indis)
    {
        SoundManager.instance.PlayRndSFX(annen.click);
        switch (indis)
        {
            case 1:
                {
                    // extras[2] is the running total of medals sold, and both rankcalculate and
                    // medalcalculate subtract it.
                    annen.medal--; annen.extras[2]++;
                    annen.toplamganimet++; medalamount.GetComponent<Animator>().SetTrigger("sisir");
                }
                break;
            case 2:
                {
                    annen.medal -= 3; annen.extras[2] += 3;
                    annen.toplamganimet += 5; medalamount.GetComponent<Animator>().SetTrigger("sisir");
                }
                break;
            case 3:
                {
                    annen.medal -= 5; annen.extras[2] += 5;
                    annen.toplamganimet += 10; medalamount.GetComponent<Animator>().SetTrigger("sisir");
                }
                break;
            case 4:
                {
                    annen.medal -= 10; annen.extras[2] += 10;
                    annen.toplamganimet += 40; medalamount.GetComponent<Animator>().SetTrigger("sisir");
                }
                break;
        }

        // Plays the shine on the gold display so the gold gain is visible alongside the medal
        // pulse.
        goldinmedal.GetComponentInChildren<Animator>().Play("simplestShinePassAnim_");
        annen.Save();
        refres();

    }

    /// <summary>
    /// Builds a score from level progress plus kept medals minus sold medals, clamps it to 1 to 45,
    /// and maps it to one of twelve rank names and sprites.
    /// </summary>
    void rankcalculate()
    {
        string rn = string.Empty; string rt = string.Empty;
        int lvl = 0;
        // Leaves lvl at the highest index below 51 whose ananinki value is not 4, or at 0 when all
        // 51 are 4. ananinki therefore needs at least 51 entries.
        for (int i = 0; i < 51; i++)
        {
            if (annen.ananinki[i] != 4)
            { lvl = i; }
        }

        // Example: last non-4 index 10, medal 5, extras[2] 2 gives 10 + 5 - 2 = 13, which falls in
        // the 13 to 16 band and selects ranks[3].
        lvl = lvl + annen.medal - annen.extras[2];
        // The clamp keeps the score between 1 and 45, so heavy medal selling cannot push it below
        // 1.
        if (lvl < 1)
        { lvl = 1; }
        if (lvl > 45)
        { lvl = 45; }

        // A default sprite is set first. The bands below are four wide starting at 5, and because
        // of the clamp only a score of exactly 45 reaches ranks[11].
        rankim.sprite = ranks[0];
        if (lvl < 5)
        { rn = "Apprentice Raider"; rt = "Akıncı Yamağı"; rankim.sprite = ranks[0]; }
        if (lvl >= 5 && lvl < 9)
        { rn = "Raider"; rt = "Akıncı"; rankim.sprite = ranks[1]; }
        if (lvl >= 9 && lvl < 13)
        { rn = "Lead Raider"; rt = "Baş Akıncı"; rankim.sprite = ranks[2]; }
        if (lvl >= 13 && lvl < 17)
        { rn = "Chief of Raids"; rt = "Akıncı Beyi"; rankim.sprite = ranks[3]; }
        if (lvl >= 17 && lvl < 21)
        { rn = "Raider Sergeant"; rt = "Akıncı Çavuş"; rankim.sprite = ranks[4]; }
        if (lvl >= 21 && lvl < 25)
        { rn = "Raider Lieutenant"; rt = "Akıncı Teğmen"; rankim.sprite = ranks[5]; }
        if (lvl >= 25 && lvl < 29)
        { rn = "Captain"; rt = "Binbaşı"; rankim.sprite = ranks[6]; }
        if (lvl >= 29 && lvl < 33)
        { rn = "Colonel"; rt = "Yarbay"; rankim.sprite = ranks[7]; }
        if (lvl >= 33 && lvl < 37)
        { rn = "Commander"; rt = "Komutan"; rankim.sprite = ranks[8]; }
        if (lvl >= 37 && lvl < 41)
        { rn = "General"; rt = "Paşa"; rankim.sprite = ranks[9]; }
        if (lvl >= 41 && lvl < 45)
        { rn = "Field Marshall"; rt = "Mareşal"; rankim.sprite = ranks[10]; }
        if (lvl >= 45)
        { rn = "Eternal General"; rt = "Başkomutan"; rankim.sprite = ranks[11]; }

        // The English and Turkish texts use the same layout, with title and score on separate
        // lines.
        if (eng)
        { Ranktxt.text = "Rank:\n" + rn + "\nGame Score:\n" + lvl; }
        else
        { Ranktxt.text = "Rütbesi:\n" + rt + "\nGenel Skor:\n" + lvl; }

    }
    /// <summary>
    /// Shows kept and sold medal counts with an honour label taken from their difference, and
    /// enables each sell button whose medal cost is covered.
    /// </summary>
    void medalcalculate()
    {
        if (annen.medal > 0)
        { ButMedal.interactable = true; if (eng) { ButMedal.gameObject.GetComponentInChildren<Text>().text = "Sell Medals";} else { ButMedal.gameObject.GetComponentInChildren<Text>().text = "Madalya Sat"; } ButMedal.gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { ButMedal.interactable = false; ButMedal.gameObject.GetComponentInChildren<Text>().enabled = false; }
        var emanet = string.Empty;
        // Example: 4 medals kept and 6 sold gives medsum -2, which reads "Stained" in English.
        int medsum = annen.medal - annen.extras[2];

        if (medsum >= -7 && medsum <= 7 && eng)
        {
            switch(medsum)
            {
                case -7:
                    emanet = "Banished";
                    break;

                case -6:
                    emanet = "Fallen";
                    break;

                case -5:
                    emanet = "Vilified";
                    break;

                case -4:
                    emanet = "Condemned";
                    break;

                case -3:
                    emanet = "Disgraced";
                    break;

                case -2:
                    emanet = "Stained";
                    break;

                case -1:
                    emanet = "Shamed";
                    break;

                case 0:
                    emanet = "Expected";
                    break;

                case 1:
                    emanet = "Accepted";
                    break;

                case 2:
                    emanet = "Proven";
                    break;

                case 3:
                    emanet = "Honourable";
                    break;

                case 4:
                    emanet = "Blessed";
                    break;

                case 5:
                    emanet = "Hero";
                    break;

                case 6:
                    emanet = "Legendary";
                    break;

                case 7:
                    emanet = "Epic";
                    break;
            }
        }

        // Values beyond ±7 keep the end labels, so each end of the scale is open.
        if (medsum < -7 && eng)
        { emanet = "Banished"; }
        if (medsum < -7 && !eng)
        { emanet = "Sürgün"; }
        if (medsum > 7 && eng)
        { emanet = "Epik"; }
        if (medsum > 7 && !eng)
        { emanet = "Destansı"; }

        // Same seven-step scale for Turkish. Only one of the two switches runs, because eng
        // selects between them.
        if (medsum >= -7 && medsum <= 7 && !eng)
        {
            switch (medsum)
            {
                case -7:
                    emanet = "Sürgün";
                    break;

                case -6:
                    emanet = "Düşmüş";
                    break;

                case -5:
                    emanet = "Onursuz";
                    break;

                case -4:
                    emanet = "Alçak";
                    break;

                case -3:
                    emanet = "Utanç Abidesi";
                    break;

                case -2:
                    emanet = "Rezil";
                    break;

                case -1:
                    emanet = "Lekeli";
                    break;

                case 0:
                    emanet = "Beklentide";
                    break;

                case 1:
                    emanet = "Kabul Edilmiş";
                    break;

                case 2:
                    emanet = "İspatlamış";
                    break;

                case 3:
                    emanet = "Muhterem";
                    break;

                case 4:
                    emanet = "Mübarek";
                    break;

                case 5:
                    emanet = "Kahraman";
                    break;

                case 6:
                    emanet = "Efsanevi";
                    break;

                case 7:
                    emanet = "Destansı";
                    break;
            }
        }

        // The honour label is empty only if no branch above matched, which the ranges cover fully.
        if (eng)
        { medaltxt.text = "Medals Kept: " + annen.medal + "\nMedals Sold: " + annen.extras[2] + "\nHonour Status: " + emanet; }
        else
        { medaltxt.text = "Tutulan Madalya: " + annen.medal + "\nSatılmış Madalya: " + annen.extras[2] + "\nŞeref Seviyesi: " + emanet; }

        // Each sell button is enabled only when medal covers that button's cost.
        if (annen.medal >= 1)
        { MedBut[0].interactable = true; MedBut[0].gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { MedBut[0].interactable = false; MedBut[0].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.medal >= 3)
        { MedBut[1].interactable = true; MedBut[1].gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { MedBut[1].interactable = false; MedBut[1].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.medal >= 5)
        { MedBut[2].interactable = true; MedBut[2].gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { MedBut[2].interactable = false; MedBut[2].gameObject.GetComponentInChildren<Text>().enabled = false; }

        if (annen.medal >= 10)
        { MedBut[3].interactable = true; MedBut[3].gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { MedBut[3].interactable = false; MedBut[3].gameObject.GetComponentInChildren<Text>().enabled = false; }

        // Shows the kept medal count next to the sell buttons, separate from the summary text.
        medalamount.GetComponent<Text>().text = ("" + annen.medal);
        goldinmedal.GetComponentInChildren<Text>().text = ("" + annen.toplamganimet);

    }

    /// <summary>
    /// trsr[22] is the fief count. Each fief yields 10 silver of daily income, shown here, and the
    /// count also picks a domain title.
    /// </summary>
    void deedcalculate()
    {
        if (annen.trsr[22] > 0)
        { ButLand.interactable = true; ButLand.gameObject.GetComponentInChildren<Text>().enabled = true; if (eng) { ButLand.gameObject.GetComponentInChildren<Text>().text = "Sell Land"; } else { ButLand.gameObject.GetComponentInChildren<Text>().text = "Tımar Sat"; } }
        else
        { ButLand.interactable = false; ButLand.gameObject.GetComponentInChildren<Text>().enabled = false; ButLand.gameObject.GetComponentInChildren<Text>().text = string.Empty; }

        // Example: 3 fiefs give ppd 30, which shows as "Daily Income: 30 Silver" with the title
        // "Chief of Land".
        int ppd = annen.trsr[22] * 10; string yo = string.Empty;

        // Titles exist only for counts 0 to 12; any other count leaves yo empty.
        if (eng)
        {
            switch (annen.trsr[22])
            {
                case 0:
                    yo = "Landless"; break;
                case 1:
                    yo = "Fief Holder"; break;
                case 2:
                    yo = "Fief Master"; break;
                case 3:
                    yo = "Chief of Land"; break;
                case 4:
                    yo = "Boyar Chief"; break;
                case 5:
                    yo = "Great Chief"; break;
                case 6:
                    yo = "Khan"; break;
                case 7:
                    yo = "Dominus Khan"; break;
                case 8:
                    yo = "Baron Khan"; break;
                case 9:
                    yo = "Kont"; break;
                case 10:
                    yo = "Khanzade"; break;
                case 11:
                    yo = "Shah"; break;
                case 12:
                    yo = "Emperor"; break;
            }
        }
        else
        {
            switch (annen.trsr[22])
            {
                case 0:
                    yo = "Tımarsız"; break;
                case 1:
                    yo = "Toprak Ağası"; break;
                case 2:
                    yo = "Tımarlı"; break;
                case 3:
                    yo = "Bey"; break;
                case 4:
                    yo = "Gazi Bey"; break;
                case 5:
                    yo = "Beyler Beyi"; break;
                case 6:
                    yo = "Hanzade"; break;
                case 7:
                    yo = "Han"; break;
                case 8:
                    yo = "Hakan"; break;
                case 9:
                    yo = "Ulu Bey"; break;
                case 10:
                    yo = "Şah"; break;
                case 11:
                    yo = "Padişah"; break;
                case 12:
                    yo = "İmparator"; break;
            }
        }

        if (eng)
        {
            fieftxt.text = "Fief Count: " + annen.trsr[22] + "\nDaily Income: " + ppd + " Silver\nDomain Title: " + yo;
            // With no fiefs, the English line says so, while the Turkish line below is left blank.
            if (ppd != 0)
            { perdaytext.text = "= " + ppd + " Silver Per Day"; }
            else
            { perdaytext.text = "No Daily Income"; }
        }
        else
        {
            fieftxt.text = "Tımar Sayısı: " + annen.trsr[22] + "\nGünlük Gelir: " + ppd + " Gümüş\nÜnvanı: " + yo;
            if (ppd != 0)
            { perdaytext.text = "= Günde " + ppd + " Gümüş"; }
            else
            { perdaytext.text = string.Empty; }
        }
        
        // Shows the raw fief count next to the sell button, which is enabled below only while at
        // least one fief remains.
        deedamount.GetComponent<Text>().text = ("" + annen.trsr[22]);

        if (annen.trsr[22] > 0)
        { deedsellbut.interactable = true; deedsellbut.gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { deedsellbut.interactable = false; deedsellbut.gameObject.GetComponentInChildren<Text>().enabled = false; }

    }

    /// <summary>
    /// Trades one fief, and with it 10 silver of daily income, for a single payment. The same
    /// button gating as in deedcalculate keeps trsr[22] above zero before the call.
    /// </summary>
    public void deedpay() //125 gümüş
    {
        SoundManager.instance.PlayRndSFX(annen.click);
        annen.trsr[22]--; annen.silver += 125;
        // Pulses the fief count and shines the silver display, then saves and rebuilds.
        deedamount.GetComponent<Animator>().SetTrigger("sisir");
        deedsilver.GetComponentInChildren<Animator>().Play("simplestShinePassAnim_");
        annen.Save(); refres();
    }

    /// <summary>
    /// extras[1] holds unopened chests. The Open Chest button is enabled only while it is above
    /// zero, and the panel also shows the silver and gold totals.
    /// </summary>
    void chestcalculate()
    {
        if (annen.extras[1] > 0)
        { ButChest.interactable = true; if (eng) { ButChest.gameObject.GetComponentInChildren<Text>().text = "Open Chest"; } else { ButChest.gameObject.GetComponentInChildren<Text>().text = "Sandık Aç"; } ButChest.gameObject.GetComponentInChildren<Text>().enabled = true; }
        else
        { ButChest.interactable = false; ButChest.gameObject.GetComponentInChildren<Text>().enabled = false; ButChest.gameObject.GetComponentInChildren<Text>().text = string.Empty; }

        if (eng)
        { chesttxt.text = "Unopened Chests: " + annen.extras[1] + "\nTotal Silver: " + annen.silver + "\nTotal Gold: " + annen.toplamganimet; }
        else
        { chesttxt.text = "Açılmamış Sandık: " + annen.extras[1] + "\nToplam Gümüş: " + annen.silver + "\nToplan Altın: " + annen.toplamganimet; }

    }
    /// <summary>
    /// warningon stays true from here until chestopenedreturn clears it. refres runs straight away,
    /// before the fade has finished, and this method itself does not change extras[1].
    /// </summary>
    public void chestsummon()
    {
        annen.warningon = true; SoundManager.instance.PlayRndSFX(annen.click);
        StartCoroutine(chestopensummon());
        refres();
    }

    /// <summary>
    /// Fades the black overlay in, holds it, swaps the popup for the chest opener behind the black,
    /// then fades back out.
    /// </summary>
    IEnumerator chestopensummon()
    {
        blackobj.SetActive(true);
        // t rises by three times unscaled frame time, so the fade-in lasts about a third of a
        // second even when Time.timeScale is changed.
        for (var t = 0.0f; t < 1; t += Time.unscaledDeltaTime * 3f)
        {
            blackim.color = new Color(0f, 0f, 0f, t); yield return null;
        }
        // Snaps to fully opaque, because the loop ends with alpha just below 1.
        blackim.color = new Color(0f, 0f, 0f, 1f);
        // WaitForSeconds runs on scaled time, unlike the two unscaled fades around it.
        yield return new WaitForSeconds(1);
        // The popup canvas and xC are hidden while the screen is black, so the spawned chest
        // opener appears alone.
        popupcanvas.enabled = false; xC.SetActive(false);
        Instantiate(chestopener);
        // Fades out over about one second of unscaled time. The last alpha set is just above 0,
        // and blackobj stays active.
        for (var t = 1.0f; t > 0; t -= Time.unscaledDeltaTime)
        { blackim.color = new Color(0f, 0f, 0f, t); yield return null; }

    }

    /// <summary>
    /// Public entry that starts the return fade; nothing in this class calls it.
    /// </summary>
    public void chestopenedcall()
    {
        StartCoroutine(chestopenedreturn());
    }

    IEnumerator chestopenedreturn()
    {       
 
        // Starts fully black, so the popup canvas and xC are re-enabled behind the cover.
        blackim.color = new Color(0f, 0f, 0f, 1f);
        popupcanvas.enabled = true; xC.SetActive(true);
        // Uses scaled deltaTime times 8, a fade of about an eighth of a second at normal time
        // scale.
        for (var t = 1.0f; t > 0; t -= Time.deltaTime * 8f)
        { blackim.color = new Color(0f, 0f, 0f, t); yield return null; }
        // Snaps alpha to exactly 0, because the loop stops on the last positive value.
        blackim.color = new Color(0f, 0f, 0f, 0f);
        // Rebuilds all sections so that any counters the chest opener changed are shown.
        refres();
        // The short wait keeps warningon true for 0.2 seconds of scaled time after the panel
        // returns.
        yield return new WaitForSeconds(0.2f);
        annen.warningon = false;
    }
}
