/*
 * Shows the end-of-level screen for a win or a loss. Start reads the level number from the
 * PlayerPrefs key "cl", takes score, stars and kill counts from the oyunkontrol component on the
 * object tagged GameController, and starts either WinSeq or LoseSeq. Each sequence reveals panels
 * one step at a time with short waits, and counts the score up through saydir, which it waits on
 * through the saymabitti flag. It then works out silver as kills times a medal multiplier minus a
 * distance fee, credits collected chests, and saves through annen. A win also updates the high
 * score and the star record. The chest buttons fade the screen to black and spawn a chest opener,
 * and chestopenedcall reverses that.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using UnityEngine.UI;

public class GameEndController : MonoBehaviour {


    /// <summary>
    /// Start replaces any Inspector value with the component found by tag, and every later step
    /// reads and writes game state through it.
    /// </summary>
    public oyunkontrol annen;

    public GameObject EndFXWin;
    public GameObject EndFXStars;
    public GameObject EndFXStars_nodelay;
    public GameObject EndFXStars_lose;
    public GameObject EndFXLose;

    public GameObject buttonbook;
    public GameObject buttonmenu;

    public GameObject RaidCoFaObj;
    public Text RaidCoFaText;

    /// <summary>
    /// Only saydir sets this, once counting ends; both sequences wait on it before showing the high
    /// score.
    /// </summary>
    bool saymabitti;

    public Text skor;
    /// <summary>
    /// intskor is the number shown while counting; realskor is the target, copied from annen.sukor
    /// in Start.
    /// </summary>
    int intskor;
    int realskor;
    public GameObject skorbord;

    public GameObject highscoretxtonbord;
    public GameObject highscoreamountonbord;
    Text hsaob;

    public GameObject HighScoreReplacer;
    public GameObject HighScorePanel;
    public Text AwardGoldtxt;

    public GameObject medalim;

    public Text enshot;

    public Text medmult;

    public Text funfees;

    public Text totsilver;
    public GameObject SilverReportPan;

    public GameObject TrChPan;//treasure chest panel
    public GameObject Chest1;
    public GameObject Chest2;
    public Text TrChTxt;

    public Animator chestrot1;
    public Animator chestrot2;

    public GameObject winnextpan;
    public GameObject loseagainpan;

    /// <summary>
    /// Level index used to index annen.ananinki, hs and hominki; every use of cl + 1 as an index is
    /// first checked against 50.
    /// </summary>
    int cl;

    /// <summary>
    /// Each of the three star controllers gets its ea set to the star count before its object is
    /// activated.
    /// </summary>
    starFxController sfxctrl; //yıldız animasyonu için parçacık kontrolcüsü
    starFxController sfxctrl_nd;
    starFxController sfxctrl_nw;

    public GameObject xA; //en önde 3D model panel olan A canvas içinde 3D model, zemin, kamera, lamba falan var
    public GameObject xB; //arkadaki kılıçlar
    public GameObject xC; //yıldızlar, panel, rapor vs
    public GameObject xD; //ekranı bütünüyle kaplayıp bozan, 3D çözümü bilemediğim köşe yuvarlama işlemlerini yapar. her şeyin üstündedir tüm textler de dahil

    public GameObject blackobj;
    Image blackim;

    public GameObject chestopener;
    public GameObject chestreplacer;

    public Button chestbut1;
    public Button chestbut2;

    public GameObject hikaye; //hikayeenumcall

    public Text curlevtxt;


	// Use this for initialization
	void Start () {

        skor.text = "0";
        enshot.text = "0";

		GameObject annecik = GameObject.FindWithTag("GameController");
        annen = annecik.GetComponent<oyunkontrol>();

        sfxctrl = EndFXStars.GetComponent<starFxController>();
        sfxctrl_nd = EndFXStars_nodelay.GetComponent<starFxController>();
        sfxctrl_nw = EndFXStars_lose.GetComponent<starFxController>();

        // PlayerPrefs.GetInt returns 0 when the key is missing, which leaves the level label blank
        // below.
        cl = PlayerPrefs.GetInt("cl");

        annen.yildizatayici();

        realskor = annen.sukor;

        hsaob = highscoreamountonbord.GetComponent<Text>();

        // Level 0 shows no number; any other level shows its number as plain text.
        if (cl == 0)
        {
            curlevtxt.text = string.Empty;
        }
        else {
            curlevtxt.text = string.Empty + cl ;
        }

        blackim = blackobj.GetComponent<Image>();

        // The two conditions are complementary, so exactly one end sequence runs.
        if (annen.kazandi)
        {
            StartCoroutine(WinSeq());
        }

        if (!annen.kazandi)
        {
            StartCoroutine(LoseSeq());
        }
		
	}


    /// <summary>
    /// Passes the current level to ct.ch before spawning the hikaye prefab.
    /// </summary>
    public void storysummoner()
    {
        ct.ch = cl;

        Instantiate(hikaye);
    }

    /// <summary>
    /// Win flow: show the layers and win effect, play stars, set the buttons, count the score,
    /// update the high score and stars, then report silver and chests and show the next-level
    /// panel.
    /// </summary>
    IEnumerator WinSeq()
    {
        xA.SetActive(true);

        xB.SetActive(true);

        xC.SetActive(true);

        xD.SetActive(true);

        EndFXWin.SetActive(true);

        yield return new WaitForSeconds(0.6f);

        // A stored star value of 4 is set to 0 here, so it counts as no stars in the comparison
        // below and in the reward step.
        if (annen.ananinki[cl] == 4)
        {
            annen.ananinki[cl] = 0;
        }


        // A new star record plays EndFXStars, otherwise EndFXStars_nodelay; both get the current
        // star count in ea.
        if (annen.yildizkiyas > annen.ananinki[cl])
        {
            sfxctrl.ea = annen.yildizkiyas;
            EndFXStars.SetActive(true);
        }
        else {
            sfxctrl_nd.ea = annen.yildizkiyas;
            EndFXStars_nodelay.SetActive(true);
        }

        yield return new WaitForSeconds(1f);


        // The three conditions exclude each other, so exactly one 0.2 s wait runs. The menu button
        // is always shown; the book button appears only when cl is not 50 and hominki[cl + 1] is
        // false.
        if (cl != 50 && !annen.hominki[cl + 1])
        {
            buttonbook.SetActive(true);
            buttonmenu.SetActive(true);

            yield return new WaitForSeconds(0.2f);
        }

        if (cl != 50 && annen.hominki[cl + 1])
        {
            buttonbook.SetActive(false);
            buttonmenu.SetActive(true);

            yield return new WaitForSeconds(0.2f);
        }


        if (cl == 50)
        {
            buttonbook.SetActive(false);
            buttonmenu.SetActive(true);

            yield return new WaitForSeconds(0.2f);
        }


        // ct.eng picks English text, otherwise Turkish; the same switch is used for every label
        // here.
        RaidCoFaText.text = ct.eng ? "RAID COMPLETE" : "AKIN BAŞARILI";

        RaidCoFaObj.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        // The effect and conflict sources are muted before the count starts; nothing here unmutes
        // them.
        SoundManager.instance.fxSource.mute = true;
        SoundManager.instance.conflictPlayer.mute = true;
        

        StartCoroutine(saydir());

        yield return new WaitUntil(() => saymabitti == true);


        // The high score changes only on a strictly higher score, and is saved straight away.
        if (annen.hs[cl] < annen.sukor)
        {
            annen.hs[cl] = annen.sukor;
            annen.Save();

        }

        highscoreamountonbord.GetComponent<Text>().text = "" + annen.hs[cl];

        highscoreamountonbord.SetActive(true);
        highscoretxtonbord.SetActive(true);

        yield return new WaitForSeconds(0.5f);


        

        annen.yildizatayici();

        int oldstar = annen.ananinki[cl];

        int goldpiece = 0;

        // Gold equals the stars gained over the old record. For example, old 1 and new 3 give 2
        // gold, add one medal because the new count is 3, and store 3 as the record. No gain shows
        // the replacer panel instead.
        if (annen.yildizkiyas > oldstar)
        {
            goldpiece = annen.yildizkiyas - oldstar;
            annen.toplamganimet += goldpiece;

            
            AwardGoldtxt.text = "" + goldpiece;

            HighScorePanel.SetActive(true);

            if (annen.yildizkiyas == 3)
            {
                annen.medal++;
                medalim.SetActive(true);
            }


            annen.ananinki[cl] = annen.yildizkiyas;
            annen.Save();
        }
        else {
            HighScoreReplacer.SetActive(true);
        }



        yield return new WaitForSeconds(0.6f);


        int topkia; //toplam kill amount top kill amount tk?? kiraz yes lol nvm:) 

        // Total kills are the sum of the five per-type counters.
        topkia = annen.kiaokcu + annen.kiamiz + annen.kiasovalye + annen.kiaatli + annen.kiaeskiya;

        enshot.text = ct.eng ? "ENEMIES SHOT: " + topkia : "VURULAN DÜŞMAN: " + topkia;

        // The multiplier text is (1 + medal / 10) "." (medal mod 10) in integer maths; for
        // example, medal 23 gives "x3.3". Below 10 the else branch gives the same form, so medal 7
        // gives "x1.7".
        if (annen.medal / 10 >= 1)
        {

            medmult.text = ct.eng ? "MEDAL MULTIPLIER : x" + (1 + annen.medal / 10) + "." + (annen.medal - (annen.medal / 10) * 10) : "MADALYA ÇARPANI : x" + (1 + annen.medal / 10) + "." + (annen.medal - (annen.medal / 10) * 10);
        }
        else
        {
            medmult.text = ct.eng ? "MEDAL MULTIPLIER : x1." + annen.medal : "MADALYA ÇARPANI : x1." + annen.medal;
        }

        string abc;
        // The same multiplier is built as a string and parsed with InvariantCulture, so "." is
        // read as the decimal point whatever the device locale.
        abc = "" + (1 + annen.medal / 10) + "." + (annen.medal - (annen.medal / 10) * 10);

        int xyz;
        // On a win the product is truncated only after multiplying: 40 kills at "3.3" give
        // (int)132.0 = 132.
        xyz = (int)(topkia * float.Parse(abc, CultureInfo.InvariantCulture));

        // The fee is yol / 20 in integer division; for example, yol 130 gives 6. A fee of zero
        // hides its label.
        int funfee = annen.yol / 20;

        if (funfee > 0)
        {
            funfees.text = randomFunFees() + funfee;
        }
        else
        {
            funfees.gameObject.SetActive(false);
        }

        // The fee is subtracted before the check, so silver is credited only when the result is
        // positive; otherwise 0 is shown and silver is left unchanged.
        xyz -= funfee;

        if (xyz > 0)
        {

            totsilver.text = "" + xyz;

            annen.silver += xyz;

        }
        else {
            totsilver.text = "0";
        }


        annen.Save();

        SilverReportPan.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        // kalanganimet counts chests still uncollected out of two, so 2 minus it gives the number
        // collected.
        int iks = 2 - annen.kalanganimet;

        TrChTxt.text = ct.eng ? "TREASURE CHESTS COLLECTED: "+ iks+ "/2" : "TOPLANAN SANDIK: " + iks + "/2";

        // A count of 1 or 2 shows that many chests, starts their rotation and adds the same amount
        // to extras[1]. Any other positive value shows the panel and saves without adding. Zero
        // shows chestreplacer instead.
        if (annen.bolumdetoplanan > 0)
        {
            switch (annen.bolumdetoplanan)
            {

                case 1:

                    Chest1.SetActive(true);

                    Chest2.SetActive(false);

                    chestrot1.Play("thornrotationAnim");
                    annen.extras[1]++;

                    break;

                case 2:

                    Chest1.SetActive(true);

                    Chest2.SetActive(true);

                    chestrot1.Play("thornrotationAnim");
                    chestrot2.Play("thornrotationAnim");
                    annen.extras[1]+=2;

                    break;
            }

            TrChPan.SetActive(true);
            annen.Save();
        }
        else
        {
            chestreplacer.SetActive(true);
        }


        yield return new WaitForSeconds(0.4f);

        winnextpan.SetActive(true);

        yield return new WaitForSeconds(0.4f);


        // Resets a stored 4 for the next level to 0 and saves, guarded so that cl + 1 is used only
        // below level 50.
        if (cl != 50 && annen.ananinki[cl+1] == 4)
        {
            annen.ananinki[cl+1] = 0;
            annen.Save();
        }



    }


    /// <summary>
    /// Picks one of the eleven labels in the current language; Random.Range with int bounds
    /// excludes the upper bound, so indices run 0 to 10. Each label ends in "-" so the fee that
    /// follows reads as negative.
    /// </summary>
    string randomFunFees()
    {

        string[] turkishfunfees = new string[11];
        turkishfunfees[0] = "DOKTOR PARASI: -";
        turkishfunfees[1] = "SGK KATKISI: -";
        turkishfunfees[2] = "HEKİME BAHŞİŞ: -";
        turkishfunfees[3] = "NALBANT PAYI: -";
        turkishfunfees[4] = "BAYTAR ÜCRETİ: -";
        turkishfunfees[5] = "AKIN VERGİSİ: -";
        turkishfunfees[6] = "EMEKLİ SANDIĞI: -";
        turkishfunfees[7] = "DEMİRCİ ÜCRETİ: -";
        turkishfunfees[8] = "YAY BAKIM KREMİ: -";
        turkishfunfees[9] = "AT YEMİ: -";
        turkishfunfees[10] = "NALLARIN ÖTV'Sİ: -";


        string[] englishfunfees = new string[11];
        englishfunfees[0] = "NEW HORSE SHOES: -";
        englishfunfees[1] = "VETERINARIAN FEE: -";
        englishfunfees[2] = "RAID TAX: -";
        englishfunfees[3] = "ARMOR MAINTENANCE: -";
        englishfunfees[4] = "BLACKSMITH'S PAY: -";
        englishfunfees[5] = "HIDDEN COSTS: -";
        englishfunfees[6] = "RAID TARIFF: -";
        englishfunfees[7] = "HORSEWASH COST: -";
        englishfunfees[8] = "FLETCHER'S TIP: -";
        englishfunfees[9] = "PENSION FUND: -";
        englishfunfees[10] = "HORSE FEED: -";




        return ct.eng ? englishfunfees[Random.Range(0, englishfunfees.Length)] : turkishfunfees[Random.Range(0, turkishfunfees.Length)] ;

    }


    /// <summary>
    /// Loss flow: the same reveal, count and reward report as WinSeq, but it waits 0.6 s before
    /// showing the layers, changes no high score or stars, and ends on the try-again panel.
    /// </summary>
    IEnumerator LoseSeq()
    {
        yield return new WaitForSeconds(0.6f);

        xA.SetActive(true);

        xB.SetActive(true);

        xC.SetActive(true);

        xD.SetActive(true);

        EndFXLose.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        sfxctrl_nw.ea = annen.yildizkiyas;

        EndFXStars_lose.SetActive(true);

        // On a loss the book button also needs the next level's stored value to be other than 4.
        // At level 50 neither branch runs, so the button keeps its current state.
        if (cl != 50 && !annen.hominki[cl + 1] && annen.ananinki[cl+1] != 4)
        {
            buttonbook.SetActive(true);
        }

        if (cl != 50 && annen.hominki[cl + 1])
        {
            buttonbook.SetActive(false);
        }

        buttonmenu.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        RaidCoFaText.text = ct.eng ? "RAID FAILED" : "AKIN BAŞARISIZ";

        RaidCoFaObj.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        SoundManager.instance.fxSource.mute = true;
        SoundManager.instance.conflictPlayer.mute = true;


        StartCoroutine(saydir());

        yield return new WaitUntil(() => saymabitti == true);

        highscoreamountonbord.GetComponent<Text>().text = "" + annen.hs[cl];
        highscoreamountonbord.SetActive(true);
        highscoretxtonbord.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        HighScoreReplacer.SetActive(true);

        yield return new WaitForSeconds(0.2f);




        int topkia; //toplam kill amount top kill amount tk?? kiraz yes lol nvm:) 

        topkia = annen.kiaokcu + annen.kiamiz + annen.kiasovalye + annen.kiaatli + annen.kiaeskiya;

        enshot.text = ct.eng ? "ENEMIES SHOT: " + topkia : "VURULAN DÜŞMAN: " + topkia;


        if (annen.medal / 10 >= 1)
        {
            medmult.text = ct.eng ? "MEDAL MULTIPLIER : x" + (1 + annen.medal / 10) + "." + (annen.medal - (annen.medal / 10) * 10) : "MADALYA ÇARPANI : x" + (1 + annen.medal / 10) + "." + (annen.medal - (annen.medal / 10) * 10);
        }
        else
        {
            medmult.text = ct.eng ? "MEDAL MULTIPLIER : x1." + annen.medal : "MADALYA ÇARPANI : x1." + annen.medal;
        }

        string abc;
        abc = "" + (1 + annen.medal / 10) + "." + (annen.medal - (annen.medal / 10) * 10);

        int xyz;
        // Here the parsed multiplier is cast to int before multiplying, so "3.3" becomes 3 and 40
        // kills give 120; below 10 medals the multiplier is 1.
        xyz = topkia * (int) float.Parse(abc, CultureInfo.InvariantCulture);
        // The loss fee uses yol / 10, twice the win rate; yol 130 gives 13.
        int funfee = annen.yol / 10;

        if (funfee > 0)
        {
            funfees.text = randomFunFees() + funfee;
        }
        else
        {
            funfees.gameObject.SetActive(false);
        }

        xyz -= funfee;

        if (xyz > 0)
        {
            totsilver.text = "" + xyz;

            annen.silver += xyz;

        }
        else
        {
            totsilver.text = "0";
        }
        annen.Save();

        SilverReportPan.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        int iks = 2 - annen.kalanganimet;

        TrChTxt.text = ct.eng ? "TREASURE CHESTS COLLECTED: " + iks + "/2" : "TOPLANAN SANDIK: " + iks + "/2";


        if (annen.bolumdetoplanan > 0)
        {
            switch (annen.bolumdetoplanan)
            {

                case 1:

                    Chest1.SetActive(true);

                    Chest2.SetActive(false);

                    chestrot1.Play("thornrotationAnim");
                    annen.extras[1]++;

                    break;

                case 2:

                    Chest1.SetActive(true);

                    Chest2.SetActive(true);

                    chestrot1.Play("thornrotationAnim");
                    chestrot2.Play("thornrotationAnim");
                    annen.extras[1] += 2;

                    break;
            }

            TrChPan.SetActive(true);
            annen.Save();
        }
        else
        {
            chestreplacer.SetActive(true);
        }

        yield return new WaitForSeconds(0.4f);

        loseagainpan.SetActive(true);

        yield return new WaitForSeconds(0.4f);



    }
	

    /// <summary>
    /// Counts the shown score up to realskor in steps of 10 above 500, otherwise 5, with one step
    /// every 0.01 s. For example, realskor 23 shows 0, 5, 10, 15 and 20, stops when the counter
    /// reaches 25, then shows exactly 23. A target of 0 or less skips the loop.
    /// </summary>
    IEnumerator saydir()
    {
        skorbord.SetActive(true);

        int increment = 5;

        if (realskor > 500)
        {
            increment = 10;
        }

        else
        {
            increment = 5;
        }

        {
            skor.text = "" + intskor;
            intskor = 0;

            while (intskor < realskor )
            {
                yield return new WaitForSeconds(0.01f);
                skor.text = "" + intskor;
                intskor += increment;
            }

            skor.text = "" + realskor;

        }

        // Releases the WaitUntil in whichever sequence started this count.
        saymabitti = true;
    }

    /// <summary>
    /// a selects the chest: 1 or 2 disables that chest's button after the opener appears; other
    /// values change neither button.
    /// </summary>
    public void openbutton(int a )
    {
        StartCoroutine(chestopensummon(a));
    }

    /// <summary>
    /// Fades black in over about 0.1 s of unscaled time, then forces full black. It turns off the
    /// xD canvas and hides xC, waits 0.4 s, spawns chestopener, and fades out over about 1 s.
    /// </summary>
    IEnumerator chestopensummon(int a )
    {
        blackobj.SetActive(true);

        for (float t = 0; t < 1f; t+=(Time.unscaledDeltaTime*10))
        {
            blackim.color = new Color(0f, 0f, 0f, t);

            yield return null;

        }

        // Sets full opacity exactly, since the loop can end with t just below 1.
        blackim.color = new Color(0f, 0f, 0f, 1f);

        xD.GetComponent<Canvas>().enabled = false;
        xC.SetActive(false);

        yield return new WaitForSeconds(0.4f);

        Instantiate(chestopener);

        for (float t = 1f; t > 0; t -= (Time.unscaledDeltaTime))
        {
            blackim.color = new Color(0f, 0f, 0f, t);

            yield return null;

        }

        if (a==1)
        {
            chestrot1.Play("ganimetpulse");

            chestbut1.interactable = false;
            chestbut1.GetComponentInChildren<Text>().text = string.Empty;
        }


        if (a==2)
        {
            chestrot2.Play("ganimetpulse");
            chestbut2.interactable = false;
            chestbut2.GetComponentInChildren<Text>().text = string.Empty;

        }

    }

    /// <summary>
    /// Brings back the report canvases hidden by chestopensummon and fades the black overlay out.
    /// </summary>
    public void chestopenedcall()
    {
        StartCoroutine(chestopenedreturn());
    }

    IEnumerator chestopenedreturn()
    {
        blackim.color = new Color(0f, 0f, 0f, 1f);

        xD.GetComponent<Canvas>().enabled = true;
        xC.SetActive(true);

        // This fade uses scaled deltaTime times 8, so it takes roughly 1/8 s, and it then forces
        // alpha 0 below.
        for (float t = 1f; t > 0; t -= (Time.deltaTime*8))
        {
            blackim.color = new Color(0f, 0f, 0f, t);

            yield return null;

        }

        blackim.color = new Color(0f, 0f, 0f, 0f);

        yield return new WaitForSeconds(0.2f);

    }


    /// <summary>
    /// These three methods hand the player's choice to the game controller and do nothing else
    /// here.
    /// </summary>
    public void PlayAgain()
    {
        annen.tekrardenet();
    }

    public void AnaMenu()
    {
        annen.anamenu();
    }

    public void NextChapter()
    {
        StartCoroutine(annen.NextChapIEnum());
    }
}
