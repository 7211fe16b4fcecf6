/*
 * Runs the main menu. Awake loads the player's progress from a binary save in the persistent data
 * folder and writes it straight back, and all progress is kept in public fields that other menu
 * code edits before calling Save. Navigation is a stack of screens in scr, with currentscr as the
 * index of the one on top: 0 is the first canvas, 1 is the slider canvas, and higher slots hold
 * opened panels. Opening a screen raises the index, and Escape, through gobackonce, lowers it
 * again. Each screen swap happens behind a black overlay: fadetoblack starts, the caller waits 0.4
 * s, swaps the objects, then starts fadefromblack. Start also fills in the front-page rank texts
 * and, once per run, asks a time service for a day value that pays income for domains.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

public class GameMaster : MonoBehaviour
{
    public GameObject RUsure;
    Animator eminmisinanima;
    public GameObject eminmisinprotector;
    /// <summary>
    /// other1 to other4 each play "soldangir-mm" whenever the menu returns to the first screen or
    /// the quit panel closes.
    /// </summary>
    public Animator other1;
    public Animator other2;
    public Animator other3;
    public Animator other4;

    public GameObject SettingsOBJ;
    Animator setanima;
    bool settingson = false;

    public GameObject marketOBJ;
    Animator marketAnima;

    /// <summary>
    /// Index in scr of the screen on top. settingcagir and openMarket also raise it without filling
    /// a slot in scr, so it does not always point at a filled slot.
    /// </summary>
    public int currentscr = 0;
    /// <summary>
    /// Ten fixed slots, so currentscr has to stay below 10 whenever a coroutine indexes scr.
    /// </summary>
    public GameObject[] scr = new GameObject[10];
    public Canvas FirstCanvas;
    public Canvas SecondCanvas;
    public Canvas BlackCanvas;
    public Canvas PropertyCanvas;
    public GameObject armorbase;
    public GameObject armorhead;
    public GameObject armorarms;
    public GameObject armorchest;
    public GameObject armorhands;
    public GameObject armorfeet;
    public GameObject armorhorse;
    public GameObject weaponsbase;
    public GameObject weaponsbow;
    public GameObject weaponslance;
    public GameObject weaponssides;
    public GameObject supportmain;
    public GameObject advancemain;
    public GameObject advancebelts;
    public GameObject advancelife;
    /// <summary>
    /// pickfromlist sets each slot to a level from 1 to 4. Awake zeroes the slots before Load.
    /// </summary>
    public int[] armr = new int[6]; //physical - maneuverability - melee - ranged - anti-cav - endurance
    int ekrankalitebidisi = 6;
    public bool[] life = new bool[5]; //max health boosts
    public int[] wpns = new int[15]; // + -> charges, - -> status
    public int[] sup = new int[6];
    public int[] belt = new int[5];
    /// <summary>
    /// Slot 22 is the number of domains. It is shown on the front page, and each domain yields 10
    /// silver per new day in haractopla.
    /// </summary>
    public int[] trsr = new int[24];
    /// <summary>
    /// Slots with a known use here: 0 is set by picks 37 to 39, 1 is the chest count on the front
    /// page, 2 is subtracted from the rank, and 18 is the last day value from the time service.
    /// </summary>
    public int[] extras = new int[50];
    public bool slideron = false;
    public bool warningon = false;
    /// <summary>
    /// Escape is handled only while this is true. gobackonce clears it at the start of each call
    /// and restores it at the end.
    /// </summary>
    bool listended = true;

    Camera MainCamera;
    public Camera SecondCamera;
    Image blackim;
    scrollBG zeminci;
    /// <summary>
    /// Holds the background scroll speed read in Start, so kamerakosu can restore it after
    /// kameramanzara or Start has set the speed to 0.
    /// </summary>
    float kayitliscroll;

    /// <summary>
    /// Shared loop counter for the copy loops in Load and Save.
    /// </summary>
    int y;

    /// <summary>
    /// A value of 4 marks an entry that the rank scans skip. A fresh save sets every entry except
    /// index 0 to 4.
    /// </summary>
    public int[] ananinki; //unlocked status
    public int[] babaninki; //completion status
    public bool[] hominki; //mission memorization
    public int[] tutinki; //completion type
    int[] hs; //objective status during mission gameplay

    public int maxlevel;
    public int toplamganimet; //golds
    public int silver; //silvers
    public int medal; //medals
    public int topkacan; //fled
    public int topgocen; //runned
    public int topyol; //walked

    int toplamskor;
    int toplamsefer;
    public int tkiaokcu;
    public int tkiamiz;
    public int tkiasovalye;
    public int tkiaatli;
    public int tkiaeskiya;
    bool everplayed;

    //INGAME UNITS
    public int canmax;
    
    //MAIN MENU
    public Text frontpage_medal;
    public Text frontpage_domains;
    public Text frontpage_chests;
    public Text frontpage_rank;
    public Image rankim;
    public Sprite[] ranks;

    //HIKAYE
    public GameObject hikaye;

    //SFX
    public AudioClip click;
    public AudioClip swish;
    public AudioClip hitsoft;
    public AudioClip creak;
    public AudioClip bigBonus;
    public AudioClip buyCoin;

    popscr popcu;

    //CALLABLES
    public string habereng;
    public string habertr;
    public GameObject haberci;

    // SOON AVAILABLE
    public GameObject panelSoon;
    public GameObject panelA;
    public GameObject panelB;
    public GameObject panelC;

    // CHEATER
    int cheatIndex = 0;
    /// <summary>
    /// Six-slot ring buffer of the last inputs to cheatControl, checked against a fixed pattern.
    /// </summary>
    int[] cheatArray = new int[6];

    void Awake()
    {
        if (Application.systemLanguage == SystemLanguage.Turkish)
        {
            ct.eng = false;
        }
        else
        { ct.eng = true; }
        // WaitForSeconds uses scaled time and the fades step by Time.deltaTime, so with a time
        // scale of 0 every transition coroutine here would stall.
        if (Time.timeScale==0f)
        {
            Time.timeScale=1f;
        }
        //starter
        for (int y = 0; y < 6; y++)
        {
            armr[y] = 0;
        }


        // These arrays are allocated before Load because Load copies into them element by element.
        // nonExistingFileSetup replaces them with fresh arrays instead.
        ananinki = new int[51];
        babaninki = new int[51];
        hominki = new bool[51]; //statuses
        hs = new int[51];
        tutinki = new int[51]; //completion type
        // Saving at once writes the file back. On a first run this creates it with the defaults,
        // and it also replaces a file that could not be read.
        Load();
        Save();

        FirstCanvas.enabled = true;
        SecondCanvas.enabled = false;

        RectTransform rektong = FirstCanvas.GetComponent<RectTransform>();
        // A first canvas taller than 1300 units moves the second camera to a different fixed
        // position.
        if (rektong.rect.height > 1300f)
        {
            SecondCamera.transform.position = new Vector3(5.58f, 1.79f, 2.35f);
        }

        //camera positions
        MainCamera = Camera.main;
        MainCamera.enabled = true;
        SecondCamera.enabled = false;
        //default settings
        if (PlayerPrefs.GetInt("glevel") == 0)
        { PlayerPrefs.SetInt("glevel", 1); }
        // A stored 0 or 2 both end up as 2. Any other stored value is kept.
        if (PlayerPrefs.GetInt("sound") == 0 || PlayerPrefs.GetInt("sound") == 2)
        { PlayerPrefs.SetInt("sound", 2); }
        if (PlayerPrefs.GetInt("ctrllr") == 0)
        { PlayerPrefs.SetInt("ctrllr", 1); }

    }
    public void canmaxla()
    {
        // The base of 50 gets a bonus for each owned boost. For example, life[0] and life[2] give
        // 50 + 20 + 40 = 110, and all five give 250. The result is only refreshed when this method
        // runs, so new boosts from pickfromlist do not show until it is called again.
        canmax = 50;
        if (life[0])
        {
            canmax = canmax + 20;
        }
        if (life[1])
        {
            canmax = canmax + 30;
        }
        if (life[2])
        {
            canmax = canmax + 40;
        }
        if (life[3])
        {
            canmax = canmax + 50;
        }
        if (life[4])
        {
            canmax = canmax + 60;
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        //popup get
        GameObject popsOBJ = GameObject.FindWithTag("popup");
        // gobackonce reads this popup component's ekranda flag, so the component must be fetched
        // before any Escape press is handled.
        popcu = popsOBJ.GetComponent<popscr>();

        // This runs in Start, after Awake has loaded the save, so the rank scan reads the loaded
        // progress.
        frontpagetexts();
        //RUSURE SENFONİ
        eminmisinanima = RUsure.GetComponent<Animator>();
        eminmisinprotector.SetActive(false);

        //SETTINGS SENFONİSİ
        setanima = SettingsOBJ.GetComponent<Animator>();

        // Registers the first canvas as the bottom of the screen stack, which openpropfader and
        // scrfader can hide through scr[currentscr - 1].
        scr[0] = FirstCanvas.gameObject;

        //MARKET SENFONİSİ
        marketAnima = marketOBJ.GetComponent<Animator>();

        //ZEMİN
        GameObject zeminOBJ = GameObject.FindWithTag("zemin");
        zeminci = zeminOBJ.GetComponent<scrollBG>();
        // The background stays still on the main menu. kamerakosu restores the stored speed when
        // the second camera takes over.
        kayitliscroll = zeminci.scrollhizi;
        zeminci.scrollhizi = 0f;


        //BLACK CANVAS
        blackim = BlackCanvas.GetComponentInChildren<Image>();
        // The overlay starts fully transparent and disabled, so it covers nothing until a fade
        // enables it.
        blackim.color = new Color(0f, 0f, 0f, 0f);
        BlackCanvas.enabled = false;

        // When returning from a match, the menu opens directly on the slider screen with the
        // second camera and moving background, and fades in from black.
        if (ct.fromgame)
        {
            StartCoroutine("fadefromblack");
            slideron = true;
            slidergetir();
            kamerakosu();
            Save();
        }
        // canmaxla has to run after Load, because it reads the loaded life flags.
        canmaxla();
        todayscheck();
        beltDefaulter();
    }

    void beltDefaulter()
    {
        // A missing "blt" key is stored as 1 and turns beltTop on. A stored 2 turns it off, and a
        // stored 1 leaves ct.beltTop as it is.
        if (PlayerPrefs.GetInt("blt") == 0)
        {
            PlayerPrefs.SetInt("blt", 1);
            ct.beltTop = true;
        }
        if (PlayerPrefs.GetInt("blt") == 2)
        {
            ct.beltTop = false;
        }

    }

    void todayscheck()
    {
        // ct.appon is set here, so once it is true, later calls never start another request.
        if (!ct.appon)
        {
            StartCoroutine("gettime");
            ct.appon = true;
        }
    }

    IEnumerator gettime()
    {
        yield return new WaitForSeconds(2f);
        WWW acep = new WWW("http://www.timeserver.example/gettime.php");
        yield return acep;
        int date = 0;
        // A response of 0 or 1 characters is ignored, which leaves extras[18] and the silver
        // unchanged.
        if (acep.text.Length > 1)
        {
            date = int.Parse(acep.text);
            // Income is paid only when a previous day value exists and the new one is larger. It
            // is paid once, however many days have passed. For example, a stored 5, a new 6 and 3
            // domains add 30 silver. A stored value of 0 pays nothing and only records the day.
            if (trsr[22] > 0 && date > extras[18] && extras[18] != 0)
            {
                haractopla();
                Debug.Log("haraç toplandı");
            }
            // The day is recorded even when nothing was paid, so the next run compares against
            // today.
            extras[18] = date;
            Save();
            Debug.Log("Bugün:" + date);
        }

    }

    void haractopla()
    {
        // Ten silver per domain. For example, trsr[22] = 4 gives 40 silver, which is saved before
        // the income popup is shown.
        int sum = trsr[22] * 10;
        silver = silver + sum;
        Save();
        popcu.incomeactivate();
    }

    public void frontpagetexts()
    {
        string turutr = string.Empty;
        string rutbemanze = string.Empty;
        int rank = 0;
        // The scan keeps the highest index whose value is not 4, so the result is the last entry
        // that the save has not marked with 4.
        for(int h = 0; h < 51; h++)
        {
            if (ananinki[h] != 4)
            { rank = h; }
        }
        // For example, a highest index of 10 with 3 medals and extras[2] = 1 gives 12. The result
        // is then clamped to the range 1 to 45.
        rank = rank + medal - extras[2];
        if (rank < 1)
        {
            rank = 1;
        }
        if (rank > 45)
        {
            rank = 45;
        }
        // Each band covers four values and picks the matching sprite in ranks: 1 to 4 uses
        // ranks[0], and 45 alone uses ranks[11]. The value 12 from the example falls in 9 to 12
        // and uses ranks[2].
        if (rank < 5)
        {
            rutbemanze = "APPRENTICE RAIDER";
            turutr = "AKINCI YAMAĞI";
            rankim.sprite = ranks[0];
        }
        if (rank >= 5 && rank < 9)
        {
            rutbemanze = "RAIDER";
            turutr = "AKINCI";
            rankim.sprite = ranks[1];
        }
        if (rank >= 9 && rank < 13)
        {
            rutbemanze = "LEAD RAIDER";
            turutr = "BAŞ AKINCI";
            rankim.sprite = ranks[2];
        }
        if (rank >= 13 && rank < 17)
        {
            rutbemanze = "CHIEF OF RAIDS";
            turutr = "AKINCI BEYİ";
            rankim.sprite = ranks[3];
        }
        if (rank >= 17 && rank < 21)
        {
            rutbemanze = "RAIDER SERGEANT";
            turutr = "AKINCI ÇAVUŞ";
            rankim.sprite = ranks[4];
        }
        if (rank >= 21 && rank < 25)
        {
            rutbemanze = "RAIDER LIEUTENANT";
            turutr = "AKINCI TEĞMEN";
            rankim.sprite = ranks[5];
        }
        if (rank >= 25 && rank < 29)
        {
            rutbemanze = "CAPTAIN";
            turutr = "BİNBAŞI";
            rankim.sprite = ranks[6];
        }
        if (rank >= 29 && rank < 33)
        {
            rutbemanze = "COLONEL";
            turutr = "YARBAY";
            rankim.sprite = ranks[7];
        }
        if (rank >= 33 && rank < 37)
        {
            rutbemanze = "COMMANDER";
            turutr = "KOMUTAN";
            rankim.sprite = ranks[8];
        }
        if (rank >= 37 && rank < 41)
        {
            rutbemanze = "GENERAL";
            turutr = "PAŞA";
            rankim.sprite = ranks[9];
        }
        if (rank >= 41 && rank < 45)
        {
            rutbemanze = "FIELD MARSHALL";
            turutr = "MAREŞAL";
            rankim.sprite = ranks[10];
        }
        if (rank >= 45)
        {
            rutbemanze = "ETERNAL GENERAL";
            turutr = "BAŞKOMUTAN";
            rankim.sprite = ranks[11];
        }
        // The same four counters are shown in both languages. Only the labels and the rank title
        // change.
        if (ct.eng)
        {
            frontpage_rank.text = "RANK:\n" + rutbemanze;
            frontpage_medal.text = "MEDALS:\n" + medal;
            frontpage_domains.text = "DOMAINS:\n" + trsr[22];
            frontpage_chests.text = "CHESTS:\n" + extras[1];
        }
        else
        {
            frontpage_rank.text = "RÜTBESİ:\n" + turutr;
            frontpage_medal.text = "MADALYALAR:\n" + medal;
            frontpage_domains.text = "TIMARLAR:\n" + trsr[22];
            frontpage_chests.text = "SANDIKLAR:\n" + extras[1];
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && listended)
        {
            gobackonce();
        }
    }

    //OYUN BELİRLİ YERLERDE EZBERDEN tuşları
    public void gobackonce()
    {
        // Clearing the flag first lets the !listended checks below pass. Setting it back partway
        // through stops any later branch from running in the same call.
        listended = false;
        SoundManager.instance.PlayRndSFX(click);
        // Opens the quit confirmation only on the first screen with no slider, popup, settings or
        // warning open. Setting listended to true here keeps the next branch from closing the
        // panel again at once.
        if (currentscr == 0 && !warningon && !listended && !slideron && !popcu.ekranda && !settingson)
        {
            eminmisinprotector.SetActive(true);
            eminmisinanima.Play("tepedeninme");
            warningon = true;
            listended = true;
        }
        if (currentscr == 0 && warningon && !listended && !popcu.ekranda)
        {
            emindegilim();
        }
        // Returns from the slider to the first screen. slideron stays true until backtoanamenu
        // finishes, so a further Escape during the fade cannot open the quit panel.
        if (currentscr == 1 && slideron && !listended && !popcu.ekranda && !warningon)
        {
            StartCoroutine("backtoanamenu");
            currentscr--;
            other1.Play("soldangir-mm");
            other2.Play("soldangir-mm");
            other3.Play("soldangir-mm");
            other4.Play("soldangir-mm");
        }
        // The settings branch does not check listended, and currentscr has already dropped to 0 if
        // the slider branch ran, so the two never both act.
        if (currentscr == 1 && settingson)
        {
            setanima.Play("gericik");
            settingson = false;
            currentscr--;
        }
        // Screens above 1 step back one level with a fade, unless a popup is open. In that case
        // the popup branch below closes the popup instead.
        if (currentscr > 1 && !listended && !popcu.ekranda)
        {
            StartCoroutine("gobackonceease");
        }
        if (popcu.ekranda && !warningon)
        {
            popcu.deactivatepanel();
        }
        listended = true;
    }
    IEnumerator gobackonceease()
    {
        StartCoroutine("fadetoblack");
        yield return new WaitForSeconds(0.4f);
        scr[currentscr].SetActive(false);
        // Screens tagged "kayik" also have their parent Canvas disabled, because hiding the object
        // alone leaves that canvas on.
        if (scr[currentscr].tag == "kayik")
        {
            scr[currentscr].GetComponentInParent<Canvas>().enabled = false;
        }
        // The index drops only after the 0.4 s wait, while the overlay is black, so the previous
        // screen is shown in the same hidden frame.
        currentscr--;
        scr[currentscr].SetActive(true);
        StartCoroutine("fadefromblack");
        yield return new WaitForSeconds(1f);
    }
    public void emindegilim()
    {
        // Undoes everything cikisgetir and the first branch of gobackonce set up: it hides the
        // protector, clears the warning flag and restores listended.
        eminmisinprotector.SetActive(false);
        SoundManager.instance.PlayRndSFX(swish);
        warningon = false;
        eminmisinanima.Play("gericik");
        listended = true;
        other1.Play("soldangir-mm");
        other2.Play("soldangir-mm");
        other3.Play("soldangir-mm");
        other4.Play("soldangir-mm");
    }
    public void eminim()
    {
        Application.Quit();
        
    }
    /// <summary>
    /// Raises currentscr without filling a slot in scr. gobackonce lowers it again through the
    /// settingson branch only when currentscr is 1.
    /// </summary>
    public void settingcagir()
    {
        SettingsOBJ.SetActive(true);
        settingson = true;
        setanima.Play("tepedeninme");
        currentscr++;
    }

    // PROPERTY OPENER
    public void openprop(string prop)
    {
        SoundManager.instance.PlayRndSFX(click);
        // The index advances before the key is matched, and each key fills the new slot and starts
        // the fade. A key that matches none of the names leaves the index raised with no screen
        // change.
        currentscr ++;
        if (prop == "armor")
        {
            scr[currentscr] = armorbase;
            StartCoroutine("openpropfader");
        }
        if (prop == "head")
        {
            scr[currentscr] = armorhead;
            StartCoroutine("openpropfader");
        }
        if (prop == "arms")
        {
            scr[currentscr] = armorarms;
            StartCoroutine("openpropfader");
        }
        if (prop == "chest")
        {
            scr[currentscr] = armorchest;
            StartCoroutine("openpropfader");
        }
        if (prop == "hands")
        {
            scr[currentscr] = armorhands;
            StartCoroutine("openpropfader");
        }
        if (prop == "feet")
        {
            scr[currentscr] = armorfeet;
            StartCoroutine("openpropfader");
        }if (prop == "horse")
        {
            scr[currentscr] = armorhorse;
            StartCoroutine("openpropfader");
        }
        if (prop == "weapons")
        {
            scr[currentscr] = weaponsbase;
            StartCoroutine("openpropfader");
        }
        if (prop == "bow")
        {
            scr[currentscr] = weaponsbow;
            StartCoroutine("openpropfader");
        }
        if (prop == "lance")
        {
            scr[currentscr] = weaponslance;
            StartCoroutine("openpropfader");
        }
        if (prop == "sides")
        {
            scr[currentscr] = weaponssides;
            StartCoroutine("openpropfader");
        }
        if (prop == "support")
        {
            scr[currentscr] = supportmain;
            StartCoroutine("openpropfader");
        }
        if (prop == "advance")
        {
            scr[currentscr] = advancemain;
            StartCoroutine("openpropfader");
        }
        if (prop == "belts")
        {
            scr[currentscr] = advancebelts;
            StartCoroutine("openpropfader");
        }
        if (prop == "life")
        {
            scr[currentscr] = advancelife;
            StartCoroutine("openpropfader");
        }

    }
    IEnumerator openpropfader()
    {
        // fadetoblack reaches full black in about 0.25 s, so the 0.4 s wait swaps the screens
        // while the view is fully covered.
        StartCoroutine("fadetoblack");
        yield return new WaitForSeconds(0.4f);
        // PropertyCanvas is enabled before the panel shows, and the previous stack entry is hidden
        // so only one screen is active.
        PropertyCanvas.enabled = true;
        scr[currentscr - 1].SetActive(false);
        scr[currentscr].SetActive(true);
        StartCoroutine("fadefromblack");
        yield return new WaitForSeconds(1f);
    }
    IEnumerator backtoanamenu()
    {
        StartCoroutine("fadetoblack");
        yield return new WaitForSeconds(0.4f);
        slidergotur();
        kameramanzara();
        StartCoroutine("fadefromblack");
        yield return new WaitForSeconds(1f);
        // slideron is cleared only after the fade-in wait, which keeps gobackonce from opening the
        // quit panel mid-transition.
        slideron = false;
    }

    void nonExistingFileSetup()
    {
        Debug.Log("file doesnt exist");
        // DeleteAll also clears the display and control preferences. Awake sets those defaults
        // again after Load returns.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("cl", 0);
        PlayerPrefs.SetInt("tutint", 0);
        // Only index 0 is not 4, so the rank scans start at index 0. Every completion and
        // completion-type entry starts at 2.
        ananinki = new int[51] { 0, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };
        babaninki = new int[51] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        tutinki = new int[51] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        hominki = new bool[51] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
        hs = new int[51];
        // Marking the data as played makes the next Load copy the saved fields instead of
        // resetting them again.
        everplayed = true;
        wpns[0] = 0;
        medal = 0;
        // Belts and weapon slots 1 to 14 start at -1, while weapon slot 0, supports, extras and
        // domains start at 0.
        for (int i = 0; i < 5; i++) { belt[i] = -1; }
        for (int i = 0; i < 6; i++) { sup[i] = 0; }
        for (int i = 0; i < 50; i++) { extras[i] = 0; }
        for (int i = 1; i < 15; i++) { wpns[i] = -1; }
        for (int i = 0; i < 24; i++) { trsr[i] = 0; }
    }

    //GET EXISTING DATA
    public void Load()
    {
        oyuncudata data = new oyuncudata();
        if (File.Exists(Application.persistentDataPath + "/data01.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/data01.dat", FileMode.Open);
            try { data = (oyuncudata)bf.Deserialize(file); }
            catch (System.Exception e)
            {
                //unreadable: kept as data01.bak before the fresh start below saves over it
                Debug.Log("file unreadable: " + e.Message);
                file.Close();
                File.Copy(Application.persistentDataPath + "/data01.dat", Application.persistentDataPath + "/data01.bak", true);
            };
            file.Close();
            // A save whose everplayed flag is false is treated like a missing file and reset to
            // the defaults.
            if (data.everplayed)
            {

                // These copy counts and field pairings must match Save exactly. A field added to
                // one method and not the other is lost at the next Save.
                for (y = 0; y < 6; y++) { armr[y] = data.armr[y]; }
                for (y = 0; y < 5; y++) { life[y] = data.life[y]; }
                for (y = 0; y < 15; y++) { wpns[y] = data.wpns[y]; }
                for (y = 0; y < 6; y++) { sup[y] = data.sup[y]; }
                for (y = 0; y < 5; y++) { belt[y] = data.belt[y]; }
                for (y = 0; y < 51; y++) { ananinki[y] = data.lys[y]; }
                for (y = 0; y < 51; y++) { babaninki[y] = data.kgs[y]; }
                for (y = 0; y < 51; y++) { hominki[y] = data.hom[y]; }
                for (y = 0; y < 51; y++) { tutinki[y] = data.tom[y]; }
                for (y = 0; y < 51; y++) { hs[y] = data.hs[y]; }
                toplamganimet = data.toplamganimet;
                maxlevel = data.maxlevel;
                silver = data.silver;
                medal = data.medal;
                for (y = 0; y < 24; y++) { trsr[y] = data.trsr[y]; }
                for (y = 0; y < 50; y++) { extras[y] = data.extras[y]; }
                topkacan = data.topkacan;
                topgocen = data.topgocen;
                topyol = data.topyol;
                toplamskor = data.toplamskor;
                toplamsefer = data.toplamsefer;
                tkiaokcu = data.kiaokcu;
                tkiamiz = data.kiamiz;
                tkiasovalye = data.kiasovalye;
                tkiaatli = data.kiaatli;
                tkiaeskiya = data.kiaeskiya;
                everplayed = data.everplayed;
            }
            else
            {
                nonExistingFileSetup();
            }
        }
        else
        {
            nonExistingFileSetup();
        }
    }
    //SAVE
    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create truncates any existing file, so the whole state is rewritten on every call.
        FileStream file = File.Create(Application.persistentDataPath + "/data01.dat");
        oyuncudata data = new oyuncudata();
        // These lines mirror the pairing in Load: lys holds ananinki, kgs holds babaninki, hom
        // holds hominki, tom holds tutinki, and kiaokcu and its siblings hold the tkia counters.
        for (y = 0; y < 6; y++) { data.armr[y] = armr[y]; }
        for (y = 0; y < 5; y++) { data.life[y] = life[y]; }
        for (y = 0; y < 15; y++) { data.wpns[y] = wpns[y]; }
        for (y = 0; y < 6; y++) { data.sup[y] = sup[y]; }
        for (y = 0; y < 5; y++) { data.belt[y] = belt[y]; }
        for (y = 0; y < 51; y++) { data.lys[y] = ananinki[y]; }
        for (y = 0; y < 51; y++) { data.kgs[y] = babaninki[y]; }
        for (y = 0; y < 51; y++) { data.hom[y] = hominki[y]; }
        for (y = 0; y < 51; y++) { data.tom[y] = tutinki[y]; }
        for (y = 0; y < 51; y++) { data.hs[y] = hs[y]; }
        data.maxlevel = maxlevel;
        data.toplamganimet = toplamganimet;
        data.silver = silver;
        data.medal = medal;
        for (y = 0; y < 24; y++) { data.trsr[y] = trsr[y]; }
        for (y = 0; y < 50; y++) { data.extras[y] = extras[y]; }
        data.topkacan = topkacan;
        data.topgocen = topgocen;
        data.topyol = topyol;
        data.toplamskor = toplamskor;
        data.toplamsefer = toplamsefer;
        data.kiaokcu = tkiaokcu;
        data.kiamiz = tkiamiz;
        data.kiasovalye = tkiasovalye;
        data.kiaatli = tkiaatli;
        data.kiaeskiya = tkiaeskiya;
        data.everplayed = everplayed;
        bf.Serialize(file, data);
        file.Close();
    }
    public void startscene()
    {
        // Single mode unloads the current scene, and this menu object with it, so any state not
        // yet saved is dropped.
        SceneManager.LoadScene("egzersiz", LoadSceneMode.Single);
    }
    public void slidergetir()
    {
        slideron = true;
        // Registers the slider canvas as stack slot 1 and sets the index to match, whatever it was
        // before.
        scr[1] = SecondCanvas.gameObject;
        FirstCanvas.enabled = false;
        SecondCanvas.enabled = true;
        currentscr = 1;
    }
    public void slidergotur()
    {
        // Only swaps the canvases. The index is lowered by gobackonce, and slideron is cleared by
        // backtoanamenu.
        SecondCanvas.enabled = false;
        FirstCanvas.enabled = true;
    }
    public void kamerakosu()
    {
        SecondCamera.enabled = true;
        MainCamera.enabled = false;
        zeminci.scrollhizi = kayitliscroll;
    }
    public void kameramanzara()
    {
        MainCamera.enabled = true;
        SecondCamera.enabled = false;
        zeminci.scrollhizi = 0;
    }
    public IEnumerator fadetoblack()
    {
        BlackCanvas.enabled = true;
        blackim.color = new Color(0f, 0f, 0f, 0f);
        blackim.enabled = true;
        // Alpha rises by deltaTime / 0.25 each frame, so the fade takes about 0.25 s. At 60 fps
        // that is steps of about 0.067 over 15 frames. The line after the loop makes sure the
        // final alpha is exactly 1.
        for (float t = 0f; t < 1f; t += Time.deltaTime / 0.25f)
        {
            blackim.color = new Color(0f, 0f, 0f, t);
            yield return null;
        }
        blackim.color = new Color(0f, 0f, 0f, 1f);
    }
    public IEnumerator fadefromblack()
    {
        BlackCanvas.enabled = true;
        blackim.color = new Color(0f, 0f, 0f, 1f);
        blackim.enabled = true;
        // Alpha falls by three times deltaTime each frame, which takes about 0.33 s. The image and
        // canvas are then disabled so the overlay is fully off.
        for (float t = 1f; t > 0f; t -= Time.deltaTime * 3f)
        {
            blackim.color = new Color(0f, 0f, 0f, t);
            yield return null;
        }
        blackim.color = new Color(0f, 0f, 0f, 0f);
        blackim.enabled = false;
        BlackCanvas.enabled = false;
    }
    public void cikisgetir()
    {
        // Opens the quit panel without the guards that gobackonce checks, so it also works from a
        // button while the slider or other screens are up.
        eminmisinprotector.SetActive(true);
        eminmisinanima.Play("tepedeninme");
        warningon = true;
        listended = true;
    }
    public void panelassign(GameObject panel)
    {
        // The index always advances, but a panel is stored and faded in only when the new index is
        // above 1. A call from the first screen only raises the index to 1.
        currentscr++;
        if(currentscr>1)
        {
            scr[currentscr] = panel;
            StartCoroutine("scrfader");
        }
    }
    IEnumerator scrfader()
    {
        // Same swap as openpropfader, but PropertyCanvas is left as it is and the final wait is
        // 0.4 s.
        StartCoroutine("fadetoblack");
        yield return new WaitForSeconds(0.4f);
        scr[currentscr - 1].SetActive(false);
        scr[currentscr].SetActive(true);
        StartCoroutine("fadefromblack");
        yield return new WaitForSeconds(0.4f);
    }
    public void pickfromlist(int n)
    {
        // Picks 1 to 24 set armr[(n - 1) / 4] = (n - 1) % 4 + 1. For example, n = 7 sets armr[1] =
        // 3. Picks 25 to 36 set weapon slots 1 to 12, picks 37 to 39 set extras[0] to 1, 2 or 3,
        // and picks 40 to 44 set life flags 0 to 4. Any other n changes nothing. Nothing here
        // saves.
        switch (n)
        {
            case 1:
                armr[0] = 1;
                break;
            case 2:
                armr[0] = 2;
                break;
            case 3:
                armr[0] = 3;
                break;
            case 4:
                armr[0] = 4;
                break;
            case 5:
                armr[1] = 1;
                break;
            case 6:
                armr[1] = 2;
                break;
            case 7:
                armr[1] = 3;
                break;
            case 8:
                armr[1] = 4;
                break;
            case 9:
                armr[2] = 1;
                break;
            case 10:
                armr[2] = 2;
                break;
            case 11:
                armr[2] = 3;
                break;
            case 12:
                armr[2] = 4;
                break;
            case 13:
                armr[3] = 1;
                break;
            case 14:
                armr[3] = 2;
                break;
            case 15:
                armr[3] = 3;
                break;
            case 16:
                armr[3] = 4;
                break;
            case 17:
                armr[4] = 1;
                break;
            case 18:
                armr[4] = 2;
                break;
            case 19:
                armr[4] = 3;
                break;
            case 20:
                armr[4] = 4;
                break;
            case 21:
                armr[5] = 1;
                break;
            case 22:
                armr[5] = 2;
                break;
            case 23:
                armr[5] = 3;
                break;
            case 24:
                armr[5] = 4;
                break;
            // Positive weapon values are charges and -2 is a status value, following the field
            // comment on wpns.
            case 25:
                wpns[1] = 300;
                break;
            case 26:
                wpns[2] = -2;
                break;
            case 27:
                wpns[3] = 100;
                break;
            case 28:
                wpns[4] = -2;
                break;
            case 29:
                wpns[5] = 100;
                break;
            case 30:
                wpns[6] = -2;
                break;
            case 31:
                wpns[7] = 20;
                break;
            case 32:
                wpns[8] = 50;
                break;
            case 33:
                wpns[9] = -2;
                break;
            case 34:
                wpns[10] = 20;
                break;
            case 35:
                wpns[11] = 50;
                break;
            case 36:
                wpns[12] = -2;
                break;
            case 37:
                extras[0] = 1;
                break;
            case 38:
                extras[0] = 2;
                break;
            case 39:
                extras[0] = 3;
                break;
            case 40:
                life[0] = true;
                break;
            case 41:
                life[1] = true;
                break;
            case 42:
                life[2] = true;
                break;
            case 43:
                life[3] = true;
                break;
            case 44:
                life[4] = true;
                break;
        }
    }
    public void hile()
    {
        // Writes fixed progress and currency values for the first 35 entries and saves them. With
        // extras[2] = 1, one is taken off the rank.
        for (int i = 0; i < 35; i++)
        {
            hominki[i] = true;
            ananinki[i] = 2;
        }
        medal = 4;
        extras[2] = 1;
        extras[1] = 6;
        trsr[22] = 5;
        toplamganimet = 100;
        silver = 100;
        Save();
    }

    public int reachedlevel()
    {
        // Uses the same scan as frontpagetexts. It returns 0 when only index 0 or no entry differs
        // from 4.
        int ulasmak = 0;
        for (int i = 0; i < 51; i++)
        {
            if (ananinki[i] != 4)
            { ulasmak = i; }
        }
        return ulasmak;
    }
    //mission names
    public string bolumismial(int x)
    {
        string isim = string.Empty;
        // The language is chosen from Application.systemLanguage directly rather than ct.eng. Any
        // x outside 0 to 51 returns an empty string.
        if (Application.systemLanguage == SystemLanguage.Turkish)
        {
            switch (x)
            {
                case 0:
                    isim = "Haydut Avı";
                    break;
                case 1:
                    isim = "İsyancılar!";
                    break;
                case 2:
                    isim = "Yol Temizliği";
                    break;
                case 3:
                    isim = "Engeller ve Tuzaklar";
                    break;
                case 4:
                    isim = "Deli Cesareti";
                    break;
                case 5:
                    isim = "Karpatlar";
                    break;
                case 6:
                    isim = "Sınır Ötesi Harekat";
                    break;
                case 7:
                    isim = "Bu işte bir iş var";
                    break;
                case 8:
                    isim = "Kara Haber";
                    break;
                case 9:
                    isim = "Gelin Alayı";
                    break;
                case 10:
                    isim = "İhanet Kokusu";
                    break;
                case 11:
                    isim = "Son Bir Akın";
                    break;
                case 12:
                    isim = "Düşmanımın Düşmanı";
                    break;
                case 13:
                    isim = "Yarış!";
                    break;
                case 14:
                    isim = "Davetsiz Misafir";
                    break;
                case 15:
                    isim = "Kız Kaçırma";
                    break;
                case 16:
                    isim = "Esir Savaşçı";
                    break;
                case 17:
                    isim = "İhanetin Bedeli";
                    break;
                case 18:
                    isim = "Fatih'in Fedaisi";
                    break;
                case 19:
                    isim = "Hayalet Akıncı";
                    break;
                case 20:
                    isim = "Nobırda Önlerinde";
                    break;
                case 21:
                    isim = "Şehirde Kıyamet";
                    break;
                case 22:
                    isim = "Canavarlar ve Hazineler";
                    break;
                case 23:
                    isim = "Belgrat Kuşatması";
                    break;
                case 24:
                    isim = "Surların Ötesinde";
                    break;
                case 25:
                    isim = "Manastır Kolcusu";
                    break;
                case 26:
                    isim = "Sinsi Okçular";
                    break;
                case 27:
                    isim = "Mora'da İsyan";
                    break;
                case 28:
                    isim = "Bizans Kalıntıları";
                    break;
                case 29:
                    isim = "Tuzdan Kuleler";
                    break;
                case 30:
                    isim = "Hanedanın Sonu";
                    break;
                case 31:
                    isim = "Harabelerdeki Küller";
                    break;
                case 32:
                    isim = "Semendire Kuşatması";
                    break;
                case 33:
                    isim = "Kervan Kıran";
                    break;
                case 34:
                    isim = "Suikast Arabaları";
                    break;
                case 35:
                    isim = "Payitahtta Yangın";
                    break;
                case 36:
                    isim = "Haliç Temizliği";
                    break;
                case 37:
                    isim = "Kurtların İninde";
                    break;
                case 38:
                    isim = "Saklı Ordular";
                    break;
                case 39:
                    isim = "Kamp Baskını";
                    break;
                case 40:
                    isim = "Gizli Silah";
                    break;
                case 41:
                    isim = "Tuna Boyları";
                    break;
                case 42:
                    isim = "Ejderha Tarikatı";
                    break;
                case 43:
                    isim = "Cehennem Çukuru";
                    break;
                case 44:
                    isim = "Gece Baskını";
                    break;
                case 45:
                    isim = "Uçurumun Kıyısında";
                    break;
                case 46:
                    isim = "Ejderin Sonu";
                    break;
                case 47:
                    isim = "Akıncı Laneti";
                    break;
                case 48:
                    isim = "Mancınık Bakım";
                    break;
                case 49:
                    isim = "Otlukbeli";
                    break;
                case 50:
                    isim = "Sonsuzluğa Sefer";
                    break;
                case 51:
                    isim = "Akıncı";
                    break;
            }
        }
        else
        {
            switch (x)
            {
                case 0:
                    isim = "Bandit Hunt";
                    break;
                case 1:
                    isim = "Rebels!";
                    break;
                case 2:
                    isim = "Road Sweeper";
                    break;
                case 3:
                    isim = "Obstacles And Traps";
                    break;
                case 4:
                    isim = "Defiance";
                    break;
                case 5:
                    isim = "Carthians";
                    break;
                case 6:
                    isim = "Beyond The Enemy Lines";
                    break;
                case 7:
                    isim = "Something's Wrong...";
                    break;
                case 8:
                    isim = "Dark News";
                    break;
                case 9:
                    isim = "Bridal Procession";
                    break;
                case 10:
                    isim = "Smell of Betrayal";
                    break;
                case 11:
                    isim = "One Last Raid";
                    break;
                case 12:
                    isim = "Enemy of My Enemy";
                    break;
                case 13:
                    isim = "Race!";
                    break;
                case 14:
                    isim = "The Unexpected Guest";
                    break;
                case 15:
                    isim = "Elope Through Swords";
                    break;
                case 16:
                    isim = "Prisoner Warrior";
                    break;
                case 17:
                    isim = "The Price of Treason";
                    break;
                case 18:
                    isim = "The Emperor's Sword";
                    break;
                case 19:
                    isim = "The Ghost Raider";
                    break;
                case 20:
                    isim = "Before Nova Brado";
                    break;
                case 21:
                    isim = "Chaos in the City";
                    break;
                case 22:
                    isim = "Treasures and Monsters";
                    break;
                case 23:
                    isim = "The Siege of Becrapolis";
                    break;
                case 24:
                    isim = "Beyond The Walls";
                    break;
                case 25:
                    isim = "Monastery Guardian";
                    break;
                case 26:
                    isim = "Sly Archers";
                    break;
                case 27:
                    isim = "Magnon Rebellion";
                    break;
                case 28:
                    isim = "Bastian Remnants";
                    break;
                case 29:
                    isim = "Salt Towers";
                    break;
                case 30:
                    isim = "The End of The Dynasty";
                    break;
                case 31:
                    isim = "Ashes and Ruins";
                    break;
                case 32:
                    isim = "The Siege of Solgrad";
                    break;
                case 33:
                    isim = "Highway Robbery";
                    break;
                case 34:
                    isim = "Chariots of Assassins";
                    break;
                case 35:
                    isim = "Treachery";
                    break;
                case 36:
                    isim = "Dock Sweeper";
                    break;
                case 37:
                    isim = "Wolf Tracks";
                    break;
                case 38:
                    isim = "Secret Army";
                    break;
                case 39:
                    isim = "Camp Fire";
                    break;
                case 40:
                    isim = "Beachhead";
                    break;
                case 41:
                    isim = "River Raids";
                    break;
                case 42:
                    isim = "Order of the Wyvern";
                    break;
                case 43:
                    isim = "Hell Hole";
                    break;
                case 44:
                    isim = "Night Attack";
                    break;
                case 45:
                    isim = "On The Edge";
                    break;
                case 46:
                    isim = "The Wywern's End";
                    break;
                case 47:
                    isim = "Raider's Curse";
                    break;
                case 48:
                    isim = "Catapult Removal Service";
                    break;
                case 49:
                    isim = "War in The Old Land";
                    break;
                case 50:
                    isim = "Raid into Eternity";
                    break;
                case 51:
                    isim = "The Raider";
                    break;
            }
        }
        return isim;
    }
    public void hikayebas(int ch)
    {
        // ct.ch is written before Instantiate, so the new instance already finds the value when
        // its own startup code runs.
        ct.ch = ch;
        Instantiate(hikaye);
    }
    //MARKET
    public void openMarket()
    {
        // The market slides in through its animation without filling a slot in scr. closeMarket
        // lowers the index by the same amount.
        marketAnima.Play("marketAppear");
        currentscr++;
    }
    public void closeMarket()
    {
        marketAnima.Play("marketDisappear");
        currentscr--;
    }

    public void cheatControl(int value)
    {
        // The index wraps to 0 after six writes, so a match needs the six inputs to land in slots
        // 0 to 5 in order. For example, one stray input before the pattern shifts it out of line
        // until the next wrap.
        if (cheatIndex > 5)
        {
            cheatIndex = 0;
        }
        cheatArray[cheatIndex] = value;
        cheatIndex++;
        Debug.Log(value);
        int[] cheatEntry = new int[6] { 1, 1, 1, -1, -1, 1 };
        // The buffer starts all zeros and the pattern has none, so no match is possible before six
        // inputs. After a match, the next input lands in slot 0 again.
        if (cheatArray.SequenceEqual(cheatEntry))
        {
            Debug.Log("CHEATER!");
            toplamganimet = 100;
            silver = 100;
            panelSoon.SetActive(false);
            panelA.SetActive(true);
            panelB.SetActive(true);
            panelC.SetActive(true);
            Save();
        }
    }

    //GAME STORE AWARDS
    public void award20Gold()
    {
        // Each award adds to the gold and saves at once, so a purchase survives a later crash or
        // quit.
        toplamganimet = toplamganimet + 20;
        Save();
        Debug.Log("Added and saved 20 golds to the player");
    }
    public void award60Gold()
    {
        toplamganimet = toplamganimet + 60;
        Save();
        Debug.Log("Added and saved 60 golds to the player");
    }
    public void award100Gold()
    {
        toplamganimet = toplamganimet + 100;
        Save();
        Debug.Log("Added and saved 100 golds to the player");
    }
    public void displayFailMessage()
    {
        // Both message strings are set before the message object is created, so the new instance
        // can already read them.
        habereng = "Purchase Failed";
        habertr = "SATIN ALMA TAMAMLANAMADI";
        Instantiate(haberci);
    }
}
