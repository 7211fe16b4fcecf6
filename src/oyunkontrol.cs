/*
 * Runs one level of the game. Awake loads saved progress from a binary file and works out maximum
 * health and armor from owned upgrades. Start resets the per-run counters, picks English or
 * Turkish text and spawns the level prefab chosen by cl. During play, pickup names passed to
 * ganimetart, the heal and damage coroutines and the collect meter drive the UI sliders and the
 * PlayerControl found by tag. Cancangodown and Canzirhgodown make each bar animation wait for the
 * previous one on the same bar. OyunWin or OyunLose ends the run, hides the HUD and calls Save,
 * which writes progress plus lifetime totals.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class oyunkontrol : MonoBehaviour
{
	/// <summary>
	/// Upgrade level per slot for six slots; zirhhesapla turns levels 1 to 4 into armor points, and
	/// any other value adds nothing.
	/// </summary>
	public int[] armr = new int[6];
	/// <summary>
	/// Each true entry raises canmax in Awake by a per-slot amount.
	/// </summary>
	public bool[] life = new bool[5];
	/// <summary>
	/// Layout as used here: [0] is the selected bow type, [1], [3], [5] are the counts for bow
	/// types 1, 3, 5, [7], [8] for lance types 7, 8, [10], [11] for blade types 10, 11, [13] is the
	/// lance type (-1 when none) and [14] is the blade type.
	/// </summary>
	public int[] wpns = new int[15];
	public int[] sup = new int[6];
	public int[] belt = new int[5];

	/// <summary>
	/// Here these two arrays are only copied in by Load and out by Save.
	/// </summary>
	public int[] trsr = new int[24];
	public int[] extras = new int[50];

	public int silver;
	public int medal;
	public int zirh;
	public int can;
	public int canmax = 50;
	public int zirhmax;
	public int maxbasan;

	/// <summary>
	/// kalanganimet belongs to the current level: Load reads it from kgs[cl], Save writes it back
	/// there, and the report shows 2 minus it as the number collected.
	/// </summary>
	public int ganimet;
	public int kalanganimet;
	public int yol;
	public int cl;
	public int toplamganimet;
	public int bolumdetoplanan;

	public int yildizkiyas;
	public int yildizbasar;
	public int skorkiyas;
	public string anlikzirh;
	public string oktipistr;
	public string mizrakstr;
	public string soktipi;
	public string smizrakstr;

	/// <summary>
	/// One entry per level index 0 to 50, sized in Awake and stored by Save under lys, kgs, tom,
	/// hom and hs.
	/// </summary>
	public int[] ananinki;
	public int[] babaninki;
	public int[] tutinki;
	public bool[] hominki;
	public int[] hs;
	public int topkacan;
	public int topgocen;
	/// <summary>
	/// Lifetime totals as loaded from file. Save writes these plus this run's counters but never
	/// changes them, so calling Save more than once in a run writes the same totals instead of
	/// adding the run twice.
	/// </summary>
	private int topyol;
	private int toplamskor;
	private int toplamsefer;
	public int kiaokcu;
	public int kiamiz;
	public int kiasovalye;
	public int kiaatli;
	public int kiaeskiya;
	private int tkiaokcu;
	private int tkiamiz;
	private int tkiasovalye;
	private int tkiaatli;
	private int tkiaeskiya;


	public Canvas anakanvas;
	public  GameObject tekrarmenu;
	public GameObject durbuton;
	public GameObject durmenu;
	public Text oyunbittibord;
	public GameObject winmenu;
	public GameObject yildizbasici;
	public bool kazandi = false;
	public int sukor;
	public Text[] oyunraporu;
	public Text skortxt;
	public Text tezahurat;
	public GameObject tezahbord;
	public Animator skorbuyu;
	public Animator kaplayarakbuyu;
	public Animator sagustedonanim;
	public GameObject backinblack;
	public bool backblocker = true;

	public Animator paubutanitor;
	public Animator skorbordpananitor;
	public Animator utanitor;
	public Animator ctanitor;
	public Animator uranitor;
	public Animator asanitor;
	public Animator hsanitor;
	public Animator branitor;
	public Animator blanitor;

	public GameObject blacker;
	public Image blackim;

	/// <summary>
	/// Lowered by one for each "mucevher" pickup.
	/// </summary>
	public int kalanmuc = 8;
	public int kalanyildiz = 8;

	public GameObject coltrackOBJ;
	public Slider collecttracker;
	public Slider hpbar;
	public Slider arbar;


	public GameObject repairpanel;
	public Animator repaircounter;
	public Text repaircountertxt;
	public GameObject repairtext;
	public Text repairprice;


	/// <summary>
	/// Two copies of the collect slider's colour block that differ only in disabledColor alpha, 1
	/// versus 0; both are filled in Start.
	/// </summary>
	ColorBlock slidershine;
	ColorBlock sliderdim;

	/// <summary>
	/// Collect meter state: collectedmax stays true from the buff until the fast drain ends,
	/// goingdown keeps a single slow decay running, collecting stops that decay, and gouptime is
	/// when the last rise finished.
	/// </summary>
	bool collectedmax = false;
	bool goingdown = false;
	bool collecting;
	float gouptime;

	/// <summary>
	/// Locks for the health and armor bars: an animation waits until its flag is true, clears it,
	/// and sets it again when it finishes.
	/// </summary>
	public bool Cancangodown = true;
	public bool Canzirhgodown = true;
	/// <summary>
	/// roketkontrol marks a buff that is ready but not yet started by startbuff; foktipi keeps
	/// pc.oktipi so it can be restored after the buff.
	/// </summary>
	bool roketkontrol = false;
	public GameObject roketelefekt;
	int foktipi;

	public PlayerControl pc;

	int kacak;
	int kia;
	public bool oyunbitti = false;
	int highscore;

	public int t;
	public int y;

	string kayipkalkan;
	string canserbeti;

	private bool paused = false;
	private bool soundOff = false;

	/// <summary>
	/// Realtime deadline before Escape may toggle the pause again.
	/// </summary>
	float geributonkontrol;
	public GameObject[] levellar;
	public int inityay;
	public bool timedostu;
	public bool tutorialdemi;

	public Material horsemat;
	public Material headmat;
	public Material bodymat;
	public Texture[] surucutextures;
	public Material ghostmat;
	public GameObject horseOBJ;
	public GameObject headOBJ;
	public GameObject bodyOBJ;
	public GameObject seatOBJ;
	SkinnedMeshRenderer horseRend;
	MeshRenderer headRend;
	SkinnedMeshRenderer bodyRend;
	MeshRenderer seatRend;

	public GameObject haberci;
	public bool dostvurmamali;
	public GameObject EndCanvas;
	public GameObject arenatrial;
	public GameObject joker;
	public GameObject joker2;
	public Sinir sinir;

	public AudioClip wingame;
	public AudioClip losegame;
	public AudioClip smallBonus;
	public AudioClip bigBonus;
	public AudioClip aargh;
	public AudioClip hitObstacle;
	public AudioClip shootbow;
	public AudioClip grenadeEx;
	public AudioClip takeFireDmg;
	public AudioClip usePotion;
	public AudioClip hornSound;
	public AudioClip splashOil;
	public AudioClip splashRiver;
	public AudioClip fallScream;
	public AudioClip horseJump;
	public AudioClip hitsoft;
	public AudioClip hitHard;
	public AudioClip buyCoin;
	public AudioClip creak;
	public AudioClip swish;
	public AudioClip click;

	/// <summary>
	/// Load must run before canmax and zirhmax are derived, because both depend on the life and
	/// armr arrays it fills.
	/// </summary>
	void Awake ()
	{

		ananinki = new int[51];
		babaninki = new int[51];
		hominki = new bool[51];
		tutinki = new int[51];
		hs = new int[51];

		// Keeps the saved level index inside levellar so that Load and Start index valid entries.
		if (PlayerPrefs.GetInt ("cl") > levellar.Length - 1) {
			PlayerPrefs.SetInt ("cl", 0);
		}

		Load ();

		// Bonuses add up: with all five flags set, canmax is 50 + 20 + 30 + 40 + 50 + 60 = 250.
		if (life [0]) {
			canmax = canmax + 20;
		}
		if (life [1]) {
			canmax = canmax + 30;
		}
		if (life [2]) {
			canmax = canmax + 40;
		}
		if (life [3]) {
			canmax = canmax + 50;
		}
		if (life [4]) {
			canmax = canmax + 60;
		}
		can = canmax;

		hpbar.colors = sliderdim;
		// Armor starts full at the total from zirhhesapla.
		zirhmax = zirhhesapla ();
		zirh = zirhmax;
		arbar.colors = sliderdim;

		dmAnim = durmenu.GetComponent<Animator>();

		blackim = blacker.GetComponent<Image> ();
		// Needs an object tagged "oyuncu" with a PlayerControl in the scene, or pc is left unset.
		GameObject drag1 = GameObject.FindWithTag ("oyuncu");
		pc = drag1.GetComponent<PlayerControl> ();

		dostvurmamali = false;
	}

	// Use this for initialization

	void Start ()
	{
		ct.hasGameEnd = false;

		// English text is chosen for every system language other than Turkish.
		if (Application.systemLanguage == SystemLanguage.Turkish) {
			ct.eng = false;
		} else {
			ct.eng = true;
		}
		roketelefekt.SetActive (false);
		collecttracker = coltrackOBJ.GetComponent<Slider> ();
		collecttracker.value = 0;
		// A maximum just above 1 lets the collect meter reach the 0.99 threshold that collectgoup
		// checks.
		collecttracker.maxValue = 1.001f;


		// Both blocks start from the slider's own colours, so shine and dim differ only in how
		// visible the disabled colour is.
		slidershine = collecttracker.colors;
		slidershine.disabledColor = new Color (1, 1, 1, 1f);
		sliderdim = collecttracker.colors;
		sliderdim.disabledColor = new Color (1, 1, 1, 0);

		// Keeps the bow selection the run started with.
		inityay = wpns [0];
		bolumdetoplanan = 0;
		if (ct.eng) {
			repairtext.GetComponent<Text> ().text = "Repair";
		} else {
			repairtext.GetComponent<Text> ().text = "Onar";
		}
		tutorialdemi = false;

		initiatetextures ();

		// Counts this run; Save writes the incremented value.
		toplamsefer = toplamsefer + 1;

		skortxt.text = 0.ToString ();
		tezahbord.SetActive (false);
		tezahurat.text = string.Empty;
		tekrarmenu.SetActive (false);
		durbuton.SetActive (true);
		oyunbitti = false;
		paused = false;
		kazandi = false;
		kia = 0;
		kiaokcu = 0;
		kiamiz = 0;
		kiasovalye = 0;
		kiaatli = 0;
		kiaeskiya = 0;
		kacak = 0;
		oyunbittibord.text = string.Empty;
		sukor = 0;
		yildizkiyas = 0;
		kayipkalkan = string.Empty;
		canserbeti = string.Empty;

		Vector3 position = new Vector3 (0, 0, 0);
		Quaternion rotation = Quaternion.identity;

		paubutanitor.Play ("pausecomedown");
		// Shows the stored count of the slot that wpns[0] selects.
		repaircountertxt.text = string.Empty + wpns[wpns[0]];

		// The level prefab is picked by the index Load read from PlayerPrefs.
		Instantiate (levellar [cl], position, rotation);

		// Matches the sound toggle to the current listener volume, so toggleSound flips from the
		// correct state.
		if(AudioListener.volume < 0.5f){
			soundOff = true;
		}
		else{
			soundOff = false;
		}

		Debug.Log ("Start menü raporu - CL =" + cl);
		Debug.Log ("Zirh:" + zirhmax);
		Debug.Log ("Can:" + can);
	}

// Update is called once per frame
	void Update ()
	{
		// GetKey is true every frame while the key is held, so a 0.7 second realtime debounce
		// stops the pause from flipping each frame; realtime is used because timeScale is 0 while
		// paused.
		if (Input.GetKey (KeyCode.Escape)) {
			if (oyunbitti == true && backblocker == false) {
				SceneManager.LoadScene ("giris");
			}
			if (Time.realtimeSinceStartup > geributonkontrol) {
				if (oyunbitti == false && tutorialdemi == false && kazandi == false) {
					geributonkontrol = Time.realtimeSinceStartup + 0.7f;
					durdur ();
				}
			}
		}

		// If no rise has finished in the last 5 seconds and no buff is active, the meter starts
		// draining slowly; goingdown stops a second drain from starting.
		if (goingdown == false && collectedmax == false && gouptime + 5 < Time.time) {
			goingdown = true;
			collecting = false;
			StartCoroutine (collectgodownslow ());
		}
	}

	public void hpup ()
	{
		SoundManager.instance.PlayRndSFX (usePotion);
		Debug.Log ("can" + can + " idi");
		// Heals 50 through the same locked bar animation that pickups use.
		StartCoroutine (cangoup (50));
		pc.ganimetFX.Play ();
		Debug.Log ("can 50 puan arttı");
	}

	/// <summary>
	/// Sets AtisSikligi to 0.3 for 60 seconds of scaled time, then puts it back to 0.6.
	/// </summary>
	public IEnumerator speedup ()
	{
		SoundManager.instance.PlayRndSFX (usePotion);
		pc.ganimetFX.Play ();
		pc.AtisSikligi = 0.3f;
		yield return new WaitForSeconds (60);
		pc.AtisSikligi = 0.6f;
	}

	/// <summary>
	/// Swaps all four rider renderers to the ghost material for 10 seconds; initiatetextures then
	/// restores the normal materials.
	/// </summary>
	public IEnumerator ghostit ()
	{
		SoundManager.instance.PlayRndSFX (usePotion);
		pc.ganimetFX.Play ();
		horseRend.material = ghostmat;
		headRend.material = ghostmat;
		bodyRend.material = ghostmat;
		seatRend.material = ghostmat;
		pc.ghosted = true;
		yield return new WaitForSeconds (10);
		initiatetextures ();
		pc.ghosted = false;
	}

	public void firebreath ()
	{
		SoundManager.instance.PlayRndSFX (usePotion);
		pc.ganimetFX.Play ();
		pc.firebreath ();
	}

	public void grenade ()
	{
		pc.ganimetFX.Play ();
		pc.grenadeat ();
	}

	public void horn ()
	{
		pc.ganimetFX.Play ();
		pc.blastthehorn ();
	}

	/// <summary>
	/// Fetches the renderers again and puts the usual materials back, so it also undoes ghostit.
	/// The body texture shows armor whenever zirhmax is not zero.
	/// </summary>
	void initiatetextures ()
	{
		horseRend = horseOBJ.GetComponent<SkinnedMeshRenderer> ();
		headRend = headOBJ.GetComponent<MeshRenderer> ();
		bodyRend = bodyOBJ.GetComponent<SkinnedMeshRenderer> ();
		seatRend = seatOBJ.GetComponent<MeshRenderer> ();
		
		//Assign custom textures
		horseRend.material = horsemat;
		headRend.material = headmat;
		bodyRend.material = bodymat;
		seatRend.material = bodymat;

		if (zirhmax != 0) {
			anlikzirh = "var";
			arbar.value = 1;
			bodymat.mainTexture = surucutextures [1];
		} else {
			anlikzirh = "yok";
			arbar.value = 0;
			bodymat.mainTexture = surucutextures [0];
		}
	}

	/// <summary>
	/// The report is refreshed before the 1.5 second wait; saving and showing the retry menu come
	/// after it.
	/// </summary>
	IEnumerator tekraribekle ()
	{
		raporcu ();
		yield return new WaitForSeconds (1.5f);
		Save ();
		tekrarmenu.SetActive (true);
	}

	/// <summary>
	/// Dispatches on the pickup name. The cheer runs for every name, while names not listed here
	/// change nothing else.
	/// </summary>
	public void ganimetart (string ismi)
	{
		tezahuratci (ismi);

		if (ismi == "ganimet") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			kalanganimet = kalanganimet - 1;
			bolumdetoplanan = bolumdetoplanan + 1;
		}
		if (ismi == "kalkan") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			anlikzirh = "var";
			StartCoroutine (zirhgoup (20));
			bodymat.mainTexture = surucutextures [1];
		}
		if (ismi == "can") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			StartCoroutine (cangoup (20));
		}
		// Bow pickups raise the count to at least the floor (10, 10 or 50) and select that bow, so
		// a higher stored count is kept.
		if (ismi == "ok3lu") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			if (wpns [3] < 10) {
				wpns [3] = 10;
			}
			pc.oktipi = 3;
			wpns [0] = 3;
			repaircountertxt.text = string.Empty + wpns[3];

		}
		if (ismi == "ok5li") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			if (wpns [5] < 10) {
				wpns [5] = 10;
			}
			pc.oktipi = 5;
			wpns [0] = 5;
			repaircountertxt.text = string.Empty + wpns[5];
		}
		if (ismi == "okhizli") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			pc.oktipi = 1;
			if (wpns [1] < 50) {
				wpns [1] = 50;
			}
			wpns [0] = 1;
			repaircountertxt.text = string.Empty + wpns[1];
		}
		// Gives lance type 7 only when no lance is owned, and sets its count to 5 only while type
		// 7 is selected and the count is under 10.
		if (ismi == "mizrak") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			if (wpns [13] == -1) {
				wpns [13] = 7;
			}
			pc.mizrak.SetActive (true);

			if (wpns [7] < 10 && wpns [13] == 7) {
				wpns [7] = 5;
			}
		}
		if (ismi == "mucevher") {
			SoundManager.instance.PlayRndConflict (smallBonus);
			kalanmuc = kalanmuc - 1;
		}
		if (ismi == "ghost") {
			StartCoroutine (ghostit ());
		}
		if (ismi == "fire") {
			firebreath ();
		}
		if (ismi == "silver") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			silverbump ();
		}
		if (ismi == "score") {
			SoundManager.instance.PlayRndConflict (bigBonus);
			skorart (50);
		}
	}

	public void silverbump ()
	{
		silver = silver + 1;
	}

	public void mizrakkapa ()
	{
		pc.mizrak.SetActive (false);
	}

	public void sideskapa ()
	{
		pc.SideBlades.SetActive (false);
	}

	public void kacanlar ()
	{
		kacak = kacak + 1;
	}

	/// <summary>
	/// Builds the pause or end-of-run report. It also falls back to the simple bow when a limited
	/// bow has run out, so calling it changes wpns[0] and pc.oktipi.
	/// </summary>
	void raporcu ()
	{
		kia = kiamiz + kiaatli + kiaokcu + kiaeskiya + kiasovalye;

		string okdayaniklilik = string.Empty;
		// Bow types 1, 3 and 5 show their stored count out of a maximum; the others are shown as
		// unbreakable.
		switch (wpns [0]) {
		case -1:
			oktipistr = ct.eng ? "Simple Bow" : "Bildiğin Yay";
			okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			break;
		case 0:
			oktipistr = ct.eng ? "Simple Bow" : "Bildiğin Yay";
			okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			break;
		case 1:
			oktipistr = ct.eng ? "Fast Shooter" : "Yağlı Sadak";
			okdayaniklilik = string.Empty + wpns [1] + "/300";
			// A used-up bow resets to type 0 in wpns and -1 in pc.oktipi.
			if (wpns [1] <= 0) {
				pc.oktipi = -1;
				wpns [0] = 0;
				oktipistr = ct.eng ? "Simple Bow" : "Bildiğin Yay";
				okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			}
			break;
		case 2:
			oktipistr = ct.eng ? "Greased Lightning" : "Yıldırım Sadağı";
			okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			break;
		case 3:
			oktipistr = ct.eng ? "Triple Shooter" : "Üçlü Yay";
			okdayaniklilik = string.Empty + wpns [3] + "/100";
			if (wpns [3] <= 0) {
				pc.oktipi = -1;
				wpns [0] = 0;
				oktipistr = ct.eng ? "Simple Bow" : "Bildiğin Yay";
				okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			}
			break;
		case 4:
			oktipistr = ct.eng ? "Trinity Bow" : "Üçer Döver";
			okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			break;
		case 5:
			oktipistr = ct.eng ? "Fiver Blaster" : "Beşli Yay";
			okdayaniklilik = string.Empty + wpns [5] + "/100";
			if (wpns [5] <= 0) {
				pc.oktipi = -1;
				wpns [0] = 0;
				oktipistr = ct.eng ? "Simple Bow" : "Bildiğin Yay";
				okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			}
			break;
		case 6:
			oktipistr = ct.eng ? "Penta Doom" : "Beşi Bir Derde";
			okdayaniklilik = ct.eng ? "Unbreakable" : "Kırılmaz";
			break;
		}



		// Distance is six times the rounded seconds since level load: 42.6 s rounds to 43, which
		// gives 258 meters.
		yol = (Mathf.RoundToInt (Time.timeSinceLevelLoad)) * 6;
		if (ct.eng) {
			oyunraporu [0].text = "Level " + cl;
			oyunraporu [1].text = "High Score:\nCurrent Score:\nTotal Kill:\nDistance Covered:";
			oyunraporu [2].text = string.Empty + hs [cl] + "\n" + sukor + "\n" + kia + "\n" + yol + " meters";
			oyunraporu [3].text = "Treasure Chests Collected: " + (2 - (kalanganimet)) + "/2";
			oyunraporu [5].text = "Health Point:\n Armor Point: ";
			oyunraporu [6].text = string.Empty + can + "\n" + pc.zirh;
			oyunraporu [7].text = "Bow Type:\n" + oktipistr + "\n" + okdayaniklilik;
			oyunraporu [8].text = string.Empty;
			oyunraporu [9].text = string.Empty;
			oyunraporu [10].text = 0.ToString ();
			oyunraporu [11].text = 0.ToString ();
			// The lance line stays empty unless wpns[13] is 7, 8 or 9, and types 7 and 8 also need
			// a count of 0 or more; the blade line works the same way with wpns[14].
			if (wpns [13] == 7 && wpns [7] >= 0) {
				oyunraporu [8].text = "Wooden Spear: " + wpns [7] + "/20";
			}
			if (wpns [13] == 8 && wpns [8] >= 0) {
				oyunraporu [8].text = "Iron Lance: " + wpns [8] + "/50";
			}
			if (wpns [13] == 9) {
				oyunraporu [8].text = "The Stinger: Unbreakable";
			}
			if (wpns [14] == 10 && wpns [10] >= 0) {
				oyunraporu [9].text = "Side Blades: " + wpns [10] + "/20";
			}
			if (wpns [14] == 11 && wpns [11] >= 0) {
				oyunraporu [9].text = "Iron Blades: " + wpns [11] + "/50";
			}
			if (wpns [14] == 12) {
				oyunraporu [9].text = "Steel Wings: Unbreakable";
			}
		} else {
			oyunraporu [0].text = "Bölüm " + cl;
			oyunraporu [1].text = "Yüksek Skor:\nSkor:\nToplam Hasat:\nAlınan Yol:";
			oyunraporu [2].text = string.Empty + hs [cl] + "\n" + sukor + "\n" + kia + "\n" + yol + " metre";
			oyunraporu [3].text = "Toplanan Sandık: " + (2 - (kalanganimet)) + "/2";
			oyunraporu [5].text = "Can:\n Zırh: ";
			oyunraporu [6].text = string.Empty + can + "\n" + pc.zirh;
			oyunraporu [7].text = "Yay Tipi:\n" + oktipistr + "\n" + okdayaniklilik;
			oyunraporu [8].text = string.Empty;
			oyunraporu [9].text = string.Empty;
			oyunraporu [10].text = 0.ToString ();
			oyunraporu [11].text = 0.ToString ();
			if (wpns [13] == 7 && wpns [7] >= 0) {
				oyunraporu [8].text = "Kürdan: " + wpns [7] + "/20";
			}
			if (wpns [13] == 8 && wpns [8] >= 0) {
				oyunraporu [8].text = "Demir Şiş: " + wpns [8] + "/50";
			}
			if (wpns [13] == 9) {
				oyunraporu [8].text = "Çelik Kazık: Kırılmaz";
			}
			if (wpns [14] == 10 && wpns [10] >= 0) {
				oyunraporu [9].text = "Yancı Bıçaklar: " + wpns [10] + "/20";
			}
			if (wpns [14] == 11 && wpns [11] >= 0) {
				oyunraporu [9].text = "Demir Kanatlar: " + wpns [11] + "/50";
			}
			if (wpns [14] == 12) {
				oyunraporu [9].text = "Ustura Rüzgarı: Kırılmaz";
			}
		}


		// These overwrite the zeros written in both language branches above.
		oyunraporu [10].text = string.Empty + silver;
		oyunraporu [11].text = string.Empty + toplamganimet;


	}

	/// <summary>
	/// Adds to the run score, updates the label and triggers the grow animation.
	/// </summary>
	public void skorart (int yeniskor)
	{
		sukor = sukor + yeniskor;
		skortxt.text = string.Empty + sukor;
		skorbuyu.SetTrigger ("sisir");
	}

	/// <summary>
	/// Stars come from the score as a share of skorkiyas. With skorkiyas 1000, a score of 800 gives
	/// 3, 500 gives 2 and 499 gives 1. With skorkiyas 0, any score of zero or more gives 3.
	/// </summary>
	public void yildizatayici ()
	{
		if (sukor >= skorkiyas * 0.8) {
			yildizkiyas = 3;
		}
		if (sukor >= skorkiyas * 0.5 && sukor < skorkiyas * 0.8) {
			yildizkiyas = 2;
		}
		if (sukor < skorkiyas * 0.5) {
			yildizkiyas = 1;
		}
	}

	/// <summary>
	/// Ends the run as a win: it sets the end flags, hides the HUD panels and input areas, shows a
	/// random cheer and saves before the short wait. The end canvas appears 0.2 s of scaled time
	/// later.
	/// </summary>
	public IEnumerator OyunWin ()
	{
		yol = (Mathf.RoundToInt (Time.timeSinceLevelLoad)) * 6;
		SoundManager.instance.PlayStraight (wingame);
		kazandi = true;
		oyunbitti = true;
		paubutanitor.Play ("pausegoup");
		skorbordpananitor.Play ("pausegoup");
		if (ct.beltTop == true) {
			utanitor.Play ("pausegoup");
		}
		else {
			uranitor.SetTrigger ("toup");
		}
		ctanitor.Play ("pausegoup");
		asanitor.SetTrigger ("toup");
		hsanitor.SetTrigger ("toup");
		branitor.SetTrigger ("toup");
		blanitor.SetTrigger ("toup");
		pc.atesalanlari [0].SetActive (false);
		pc.atesalanlari [1].SetActive (false);
		pc.atesalanlari [2].SetActive (false);
		pc.joysticks [0].SetActive (false);
		pc.joysticks [1].SetActive (false);
		pc.joysticks [2].SetActive (false);
		if (repairtext.activeInHierarchy == true) {
			repairpanel.GetComponent<Animator> ().Play ("repairout");
		}
		tezahuratci (null);
		Save ();
		yield return new WaitForSeconds (0.2f);
		pc.meftaic = true;
		pc.atkafa.Play ("Turk_mounted_archer_06_combat_walk");
		GameObject drop2 = Instantiate (EndCanvas);
		yield return new WaitForSeconds (0.4f);
	}

	/// <summary>
	/// Ends the run as a loss, with the same HUD teardown as OyunWin, plus a lower sound tone, the
	/// player's box collider switched off and a defeat cheer. It saves and shows the end canvas at
	/// once.
	/// </summary>
	public void OyunLose ()
	{
		yol = (Mathf.RoundToInt (Time.timeSinceLevelLoad)) * 6;
		SoundManager.instance.PlayStraight (losegame);
		SoundManager.instance.changeTone(0.6f);
		ct.hasGameEnd = true;
		kazandi = false;
		oyunbitti = true;

		paubutanitor.Play ("pausegoup");
		skorbordpananitor.Play ("pausegoup");
		if (ct.beltTop == true) {
			utanitor.Play ("pausegoup");
		}
		else {
			uranitor.SetTrigger ("toup");
		}
		ctanitor.Play ("pausegoup");
		asanitor.SetTrigger ("toup");
		hsanitor.SetTrigger ("toup");
		branitor.SetTrigger ("toup");
		blanitor.SetTrigger ("toup");
		pc.atesalanlari [0].SetActive (false);
		pc.atesalanlari [1].SetActive (false);
		pc.atesalanlari [2].SetActive (false);
		pc.joysticks [0].SetActive (false);
		pc.joysticks [1].SetActive (false);
		pc.joysticks [2].SetActive (false);
		if (repairtext.activeInHierarchy == true) {
			repairpanel.GetComponent<Animator> ().Play ("repairout");
		}
		BoxCollider ss = pc.kutu;
		ss.enabled = false;

		tezahuratci ("lose");
		Save ();
		GameObject drop2 = Instantiate (EndCanvas);
	}

	/// <summary>
	/// Fades to black, waits 0.6 s, moves the saved level index forward, records lastscene 2 for
	/// the fade-in and loads the "egzersiz" scene.
	/// </summary>
	public IEnumerator NextChapIEnum ()
	{
		gametoblack (0.2f);
		yield return new WaitForSeconds (0.6f);
		// After index 50, the last slot in the per-level arrays, the next level wraps to 0.
		if (cl != 50) {
			PlayerPrefs.SetInt ("cl", cl + 1);
		} else {
			PlayerPrefs.SetInt ("cl", 0);
		}
		PlayerPrefs.SetInt ("lastscene", 2);
		backinblack.SetActive (true);
		SceneManager.LoadScene ("egzersiz");
	}

	/// <summary>
	/// Each call flips the pause. The report is rebuilt first so the pause menu shows current
	/// values, and timeScale 0 freezes scaled time and coroutines waiting on scaled seconds.
	/// </summary>
	public void durdur ()
	{
		raporcu ();
		paused = !paused;

		Time.timeScale = paused ? 0 : 1;

		if (paused == true) {
			paubutanitor.Play ("pausegoup");
			dmAnim.Play ("sagusttengelenanim");
		} else {
			paubutanitor.Play ("pausecomedown");
			dmAnim.Play ("sagustegerigiden");
		}
	}

	/// <summary>
	/// Plays the menu exit animation, then after 0.5 s hides the pause menu and shows the pause
	/// button.
	/// </summary>
	IEnumerator sagustedon ()
	{
		sagustedonanim.SetBool ("sagustedon", true);
		yield return new WaitForSeconds (0.5f);
		durmenu.SetActive (false);
		durbuton.SetActive (true);
	}

	public void tekrardenet ()
	{
		Scene scene = SceneManager.GetActiveScene ();
		string name = scene.name;
		SceneManager.LoadScene (name);
	}

	public void tezahuratci (string ismi)
	{
		StartCoroutine (tezahurator (ismi));
	}

	/// <summary>
	/// Shows a random cheer, replaced by a fixed line for known names; null and unknown names keep
	/// the random one. The board is shown for 0.75 s of scaled time and then cleared.
	/// </summary>
	IEnumerator tezahurator (string ismi)
	{
		tezahbord.SetActive (false);

		string[] tezahrand;
		tezahrand = new string[] { "SWEET!", "AMAZING!", "GREAT!", "AWESOME!", "SPECTACULAR!", "HOORAY!" };
		string[] tezahrandtr;
		tezahrandtr = new string[] { "HELAL BE!", "Üff!", "VAY!", "ASLAN!", "COŞ!", "YüRü BEE!" };
		if (ct.eng) {
			tezahurat.text = tezahrand [Random.Range (0, tezahrand.Length)];

			if (ismi == "kalkan") {
				tezahurat.text = "ARMOR!";
			}
			if (ismi == "can") {
				tezahurat.text = "LIFE POTION!";
			}
			if (ismi == "ok3lu") {
				tezahurat.text = "TRIPLE ARROW!";
			}
			if (ismi == "ok5li") {
				tezahurat.text = "5 SHOOTER!";
			}
			if (ismi == "okhizli") {
				tezahurat.text = "FAST SHOOTER!";
			}
			if (ismi == "mizrak") {
				tezahurat.text = "LANCE!";
			}
			if (ismi == "ganimetkap") {
				tezahurat.text = "GET THE CHEST!";
			}
			if (ismi == "lose") {
				string[] tezahranddefeat = {
					"OH MY!",
					"TOO BAD!",
					"...A LOST CAUSE",
					"NEVER AGAIN!",
					"OUCH!!",
					"WHY?!",
					"BUT WHY?!",
					"SHOOT!",
					"WHY DID YOU...?!",
					"BUT I WAS JUST...",
					"OH COME ON!",
					"AAARGH!",
					"DON'T!",
					"NOOOO!",
				};
				// When dostvurmamali is set, the loss line is a fixed word instead of a random
				// one.
				if (dostvurmamali == false) {
					tezahurat.text = tezahranddefeat [Random.Range (0, tezahranddefeat.Length)];
				} else {
					tezahurat.text = "OUCH!";
				}
			}
			if (ismi == "ghost") {
				tezahurat.text = "GHOST RAIDER!";
			}
			if (ismi == "fire") {
				tezahurat.text = "RAIDER AFLAME!";
			}
			if (ismi == "silver") {
				tezahurat.text = "SILVER!";
			}
			if (ismi == "score") {
				tezahurat.text = "BONUS SCORE!";
			}
		} else {
			tezahurat.text = tezahrandtr [Random.Range (0, tezahrand.Length)];

			if (ismi == "kalkan") {
				tezahurat.text = "ZIRH!";
			}
			if (ismi == "can") {
				tezahurat.text = "ŞERBET!";
			}
			if (ismi == "ok3lu") {
				tezahurat.text = "3'LÜ OK!";
			}
			if (ismi == "ok5li") {
				tezahurat.text = "5'Lİ OK!";
			}
			if (ismi == "okhizli") {
				tezahurat.text = "YAĞLI SADAK!";
			}
			if (ismi == "mizrak") {
				tezahurat.text = "MIZRAK!";
			}
			if (ismi == "ganimetkap") {
				tezahurat.text = "GANİMETİ KAP!";
			}
			if (ismi == "lose") {
				string[] tezahranddefeat = {
					"Tüh BEE!",
					"Yazık!",
					"Gİttİ dağ gİBİ akıNcı",
					"Off!!",
					"NİyE ya? Nİye!?",
					"Bak yaa!",
					"N'AAAPTIN YAAA!!",
					"AMa şİMdİ bİ saNİyE...",
					"Bİ daha!",
					"Aaaağh!",
					"YAPMA BE!",
					"...TAM ÇIKIYORDUM ORADAN!",
				};
				if (dostvurmamali == false) {
					tezahurat.text = tezahranddefeat [Random.Range (0, tezahranddefeat.Length)];
				} else {
					tezahurat.text = "OYY!";
				}
			}
			if (ismi == "ghost") {
				tezahurat.text = "HAYALET SÜVARİ!";
			}
			if (ismi == "fire") {
				tezahurat.text = "YANAR DÖNER SÜVARİ!";
			}
			if (ismi == "silver") {
				tezahurat.text = "AKÇE!";
			}
			if (ismi == "score") {
				tezahurat.text = "BONUS SKOR!";
			}
		}
		tezahbord.SetActive (true);
		yield return new WaitForSeconds (0.75f);
		tezahbord.SetActive (false);
		tezahurat.text = string.Empty;
	}

	public void anamenu ()
	{
		ct.fromgame = true;
		SceneManager.LoadScene ("giris");
	}

	public void gametoblack (float a)
	{
		StartCoroutine (oyunsiyahagit (a));
	}

	/// <summary>
	/// Fades in the black overlay after a delay of a seconds. Alpha rises by ten times the unscaled
	/// frame time, so the fade takes about 0.1 s and still runs while paused.
	/// </summary>
	IEnumerator oyunsiyahagit (float a)
	{
		yield return new WaitForSeconds (a);
		blackim.color = new Color (0, 0, 0, 0);
		blacker.SetActive (true);
		float t = 0;
		while (t < 1) {
			blackim.color = new Color (0, 0, 0, t);
			yield return null;
			t += Time.unscaledDeltaTime * 10f;
		}
		blackim.color = new Color (0, 0, 0, 1);
	}

	public void gamefromblack ()
	{
		blackim.color = new Color (0, 0, 0, 1);
		blacker.SetActive (true);

		StartCoroutine (oyunsiyahtan ());
	}

	/// <summary>
	/// The lastscene value chooses the fade-in clock: 2 uses unscaled time and 1 uses scaled time,
	/// each taking about a second. Any other value skips the fade and just hides the overlay.
	/// </summary>
	IEnumerator oyunsiyahtan ()
	{
		int ls = PlayerPrefs.GetInt ("lastscene");
		if (ls == 2) {
			float t = 1;
			while (t > 0) {
				blackim.color = new Color (0, 0, 0, t);
				yield return null;
				t = t - Time.unscaledDeltaTime;
			}
			Debug.Log ("Oyundan geldi, unscaledtime ile siyahtan");
		}
		if (ls == 1) {
			float t = 1;
			while (t > 0) {
				blackim.color = new Color (0, 0, 0, t);
				yield return null;
				t = t - Time.deltaTime;
			}
			Debug.Log ("sliderdan geldi, normaldelta ile siyahtan");
		}
		blacker.SetActive (false);

	}

	/// <summary>
	/// Every call marks collecting, which stops a slow drain. Only below 0.99 and with no buff
	/// active does it add one point and start a rise.
	/// </summary>
	public void collectup ()
	{
		collecting = true;
		if (collecttracker.value <= 0.99f && collectedmax == false) {
			skorart (1);
			StartCoroutine (collectgoup ());
		}
	}

	/// <summary>
	/// Each rise adds up to 100 × 0.0005 = 0.05, so about 20 pickups reach 0.99 and trigger the
	/// buff. The waits are shorter than a frame, so in practice each step lasts at least one frame.
	/// </summary>
	IEnumerator collectgoup ()
	{
		for (int i = 0; i < 100; i++) {
			yield return new WaitForSeconds (0.0005f);
			collecttracker.value = collecttracker.value + 0.0005f;
			if (collecttracker.value > 0.05 && collecttracker.value < 0.95) {
				collecttracker.colors = slidershine;

			}
			if (collecttracker.value >= 0.99f && collectedmax == false) {

				collectbuff ();
				break;
			}
		}
		// Restarts the 5 second idle timer that Update checks before draining.
		gouptime = Time.time;
	}

	/// <summary>
	/// Updates the stored health at once, clamped to canmax, then animates hpbar toward the target
	/// fraction in steps of 0.005, for at most 300 steps.
	/// </summary>
	public IEnumerator cangoup (int miktar)
	{

		yield return new WaitUntil (() => Cancangodown == true);
		Cancangodown = false;
		float curkes = (pc.can / canmax);
		float hedefkes = (1f * miktar) / canmax + curkes;

		// Example: canmax 100, pc.can 60 and a heal of 50 give 110, which is over the maximum, so
		// both values become 100.
		if ((pc.can + miktar) > canmax) {
			pc.can = canmax;
			can = canmax;
		} else {
			pc.can = pc.can + miktar;
			can = can + miktar;
		}
		for (int i = 0; i < 300; i++)
		{
			if (hpbar.value >= 1) {
				hpbar.value = 1;
				break;
			}
			yield return new WaitForSeconds (0.0005f);
			hpbar.value = hpbar.value + 0.005f;
			if (hpbar.value >= hedefkes) {
				if (hedefkes >= 1) {
					hedefkes = 1;
				}
				hpbar.value = hedefkes;
				break;
			}
			if (hpbar.value > 0.05 && hpbar.value < 0.95) {
				hpbar.colors = slidershine;
			}
			if (hpbar.value >= 0.95f) {
				hpbar.colors = sliderdim;
			}

		}
		Cancangodown = true;
	}

	/// <summary>
	/// Works like cangoup but for armor, with larger steps of 0.05. If there is no armor yet, the
	/// first pickup sets zirhmax to its amount, so a 20-point "kalkan" gives a maximum of 20.
	/// </summary>
	IEnumerator zirhgoup (int miktar)
	{
		yield return new WaitUntil (() => Canzirhgodown == true);
		Canzirhgodown = false;
		if (zirhmax == 0) {
			zirhmax = miktar;
		}
		float curkes = (pc.zirh / zirhmax);
		float hedefkes = (1f * miktar) / zirhmax + curkes;

		if ((pc.zirh + miktar) > zirhmax) {
			pc.zirh = zirhmax;
		} else {
			pc.zirh = pc.zirh + miktar;
		}
		for (int i = 0; i < 300; i++)
		{
			if (arbar.value >= 1) {
				arbar.value = 1;
				break;
			}
			yield return new WaitForSeconds (0.0005f);
			arbar.value = arbar.value + 0.05f;
			if (arbar.value >= hedefkes) {
				if (hedefkes >= 1) {
					hedefkes = 1;
				}
				arbar.value = hedefkes;
				break;
			}
			if (arbar.value > 0.05 && arbar.value < 0.95) {
				arbar.colors = slidershine;
			}
			if (arbar.value >= 0.95f) {
				arbar.colors = sliderdim;
			}

		}
		Canzirhgodown = true;
	}

	/// <summary>
	/// Fills the meter: it stores the current bow type, switches pc.oktipi to 6 and shows the
	/// effect until startbuff drains the meter.
	/// </summary>
	void collectbuff ()
	{
		collecttracker.colors = sliderdim;
		collectedmax = true;
		roketkontrol = true;
		roketelefekt.SetActive (true);
		foktipi = pc.oktipi;
		pc.oktipi = 6;
	}

	/// <summary>
	/// roketkontrol makes sure only the first call after a fill starts the drain.
	/// </summary>
	public void startbuff ()
	{
		if (roketkontrol == true) {
			roketkontrol = false;
			StartCoroutine (collectgodownfast ());
		}
	}

	/// <summary>
	/// Drains at most 1000 × 0.0005 = 0.5 per run and stops early as soon as a new pickup sets
	/// collecting.
	/// </summary>
	IEnumerator collectgodownslow ()
	{
		for (int i = 0; i < 1000; i++) {
			yield return new WaitForSeconds (0.0005f);
			collecttracker.value = collecttracker.value - 0.0005f;
			if (collecting == true) {
				break;
			}
			if (collecttracker.value < 0.05) {
				collecttracker.colors = sliderdim;
			}
		}
		goingdown = false;
	}

	/// <summary>
	/// Animates hpbar downward in steps of 0.02. The target, curkes minus hedefkes, works out to
	/// pc.can / canmax at the moment the lock is taken.
	/// </summary>
	public IEnumerator cangodownfast (float miktar)
	{
		SoundManager.instance.PlayRndSFX (aargh);
		yield return new WaitUntil (() => Cancangodown == true);
		Cancangodown = false;
		// Example: canmax 100, pc.can 70 and miktar 30 give curkes 1.0 and hedefkes 0.3, so the
		// bar stops at 0.7.
		float curkes = ((pc.can + miktar) / canmax);
		float hedefkes = (miktar / canmax);
		hpbar.colors = slidershine;
		for (int i = 0; i < 300; i++) {

			yield return new WaitForSeconds (0.005f);
			hpbar.value = hpbar.value - 0.02f;
			if (hpbar.value < 0.05) {
				hpbar.colors = sliderdim;
				break;
			}
			if (hpbar.value < curkes - hedefkes) {
				hpbar.value = curkes - hedefkes;
				break;
			}

		}
		Cancangodown = true;
		// can is reduced only after the animation has finished and the lock is released.
		can = can - (int)miktar;
	}

	/// <summary>
	/// The armor version of cangodownfast; it changes only the bar and leaves the stored armor
	/// value alone.
	/// </summary>
	public IEnumerator zirhgodownfast (float miktar)
	{
		yield return new WaitUntil (() => Canzirhgodown == true);
		Canzirhgodown = false;
		float curkes = ((pc.zirh + miktar) / zirhmax);
		float hedefkes = (miktar / zirhmax);
		arbar.colors = slidershine;
		for (int i = 0; i < 300; i++) {

			yield return new WaitForSeconds (0.005f);
			arbar.value = arbar.value - 0.02f;
			if (arbar.value < 0.05) {
				arbar.colors = sliderdim;
				break;
			}
			if (arbar.value < curkes - hedefkes) {
				arbar.value = curkes - hedefkes;
				break;
			}

		}
		Canzirhgodown = true;
	}

	/// <summary>
	/// 300 steps of 0.005 always drain the full meter. Afterwards it restores the saved bow type,
	/// resets the value to 0 and clears collectedmax so the meter can fill again.
	/// </summary>
	IEnumerator collectgodownfast ()
	{
		collecttracker.colors = slidershine;
		for (int i = 0; i < 300; i++) {

			yield return new WaitForSeconds (0.0005f);
			collecttracker.value = collecttracker.value - 0.005f;
			if (collecttracker.value < 0.05) {
				collecttracker.colors = sliderdim;
			}
		}
		pc.oktipi = foktipi;
		collecttracker.value = 0;
		roketelefekt.SetActive (false);
		collectedmax = false;
	}

	/// <summary>
	/// Adds armor per slot: levels 1 to 4 give 5, 10, 15 and 20, except slot 2, which gives 10, 15,
	/// 20 and 25. With every slot at level 4 the total is 5 × 20 + 25 = 125.
	/// </summary>
	int zirhhesapla ()
	{
		int toplam;
		toplam = 0;
		if (armr [0] == 1) {
			toplam = toplam + 5;
		}
		if (armr [0] == 2) {
			toplam = toplam + 10;
		}
		if (armr [0] == 3) {
			toplam = toplam + 15;
		}
		if (armr [0] == 4) {
			toplam = toplam + 20;
		}
		if (armr [1] == 1) {
			toplam = toplam + 5;
		}
		if (armr [1] == 2) {
			toplam = toplam + 10;
		}
		if (armr [1] == 3) {
			toplam = toplam + 15;
		}
		if (armr [1] == 4) {
			toplam = toplam + 20;
		}
		if (armr [2] == 1) {
			toplam = toplam + 10;
		}
		if (armr [2] == 2) {
			toplam = toplam + 15;
		}
		if (armr [2] == 3) {
			toplam = toplam + 20;
		}
		if (armr [2] == 4) {
			toplam = toplam + 25;
		}
		if (armr [3] == 1) {
			toplam = toplam + 5;
		}
		if (armr [3] == 2) {
			toplam = toplam + 10;
		}
		if (armr [3] == 3) {
			toplam = toplam + 15;
		}
		if (armr [3] == 4) {
			toplam = toplam + 20;
		}
		if (armr [4] == 1) {
			toplam = toplam + 5;
		}
		if (armr [4] == 2) {
			toplam = toplam + 10;
		}
		if (armr [4] == 3) {
			toplam = toplam + 15;
		}
		if (armr [4] == 4) {
			toplam = toplam + 20;
		}
		if (armr [5] == 1) {
			toplam = toplam + 5;
		}
		if (armr [5] == 2) {
			toplam = toplam + 10;
		}
		if (armr [5] == 3) {
			toplam = toplam + 15;
		}
		if (armr [5] == 4) {
			toplam = toplam + 20;
		}
		return toplam;
	}

	public void toggleSound ()
	{
		soundOff = !soundOff;
		AudioListener.volume = soundOff ? 0 : 1;
	}

	/// <summary>
	/// Overwrites data01.dat in persistentDataPath with a fresh oyuncudata holding every persistent
	/// array plus this level's remaining kalanganimet.
	/// </summary>
	public void Save ()
	{
		BinaryFormatter bf = new BinaryFormatter ();
		FileStream f = File.Create (Application.persistentDataPath + "/data01.dat");
		oyuncudata d = new oyuncudata ();

		for (y = 0; y < 6; y++) {
			d.armr [y] = armr [y];
		}
		for (y = 0; y < 5; y++) {
			d.life [y] = life [y];
		}
		for (y = 0; y < 15; y++) {
			d.wpns [y] = wpns [y];
		}
		for (y = 0; y < 6; y++) {
			d.sup [y] = sup [y];
		}
		for (y = 0; y < 5; y++) {
			d.belt [y] = belt [y];
		}
		for (y = 0; y < 51; y++) {
			d.lys [y] = ananinki [y];
		}
		for (y = 0; y < 51; y++) {
			d.kgs [y] = babaninki [y];
		}
		// Replaces the copied entry for the current level with the live value.
		d.kgs [cl] = kalanganimet;
		for (y = 0; y < 51; y++) {
			d.hom [y] = hominki [y];
		}
		for (y = 0; y < 51; y++) {
			d.hs [y] = hs [y];
		}
		for (y = 0; y < 51; y++) {
			d.tom [y] = tutinki [y];
		}
		// After a win, the next level is changed from state 4 to 0 in lys; there is no next level
		// after index 50.
		if (cl != 50 && kazandi == true && d.lys [cl + 1] == 4) {
			d.lys [cl + 1] = 0;
		}
		d.maxlevel = maxbasan;
		d.toplamganimet = toplamganimet;
		d.silver = silver;
		d.medal = medal;
		for (y = 0; y < 24; y++) {
			d.trsr [y] = trsr [y];
		}
		for (y = 0; y < 50; y++) {
			d.extras [y] = extras [y];
		}
		// Lifetime stats are the totals loaded at start plus this run's counters.
		d.topkacan = topkacan + kacak;
		d.topgocen = topgocen + kia;
		d.topyol = topyol + yol;
		d.toplamskor = toplamskor + sukor;
		d.toplamsefer = toplamsefer;
		d.kiaokcu = tkiaokcu + kiaokcu;
		d.kiamiz = tkiamiz + kiamiz;
		d.kiasovalye = tkiasovalye + kiasovalye;
		d.kiaatli = tkiaatli + kiaatli;
		d.kiaeskiya = tkiaeskiya + kiaeskiya;
		d.everplayed = true;
		bf.Serialize (f, d);

		f.Close ();
	}

	/// <summary>
	/// If the file exists, copies everything back and reads cl from PlayerPrefs; the values for the
	/// current level come from the per-level arrays at index cl.
	/// </summary>
	public void Load ()
	{
		if (File.Exists (Application.persistentDataPath + "/data01.dat") == true) {
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream f = File.Open (Application.persistentDataPath + "/data01.dat", FileMode.Open);

			oyuncudata d = (oyuncudata)bf.Deserialize (f);
			f.Close ();
			for (y = 0; y < 6; y++) {
				armr [y] = d.armr [y];
			}
			for (y = 0; y < 5; y++) {
				life [y] = d.life [y];
			}
			for (y = 0; y < 15; y++) {
				wpns [y] = d.wpns [y];
			}
			for (y = 0; y < 6; y++) {
				sup [y] = d.sup [y];
			}
			for (y = 0; y < 5; y++) {
				belt [y] = d.belt [y];
			}
			for (y = 0; y < 51; y++) {
				ananinki [y] = d.lys [y];
			}
			for (y = 0; y < 51; y++) {
				babaninki [y] = d.kgs [y];
			}
			for (y = 0; y < 51; y++) {
				hominki [y] = d.hom [y];
			}
			for (y = 0; y < 51; y++) {
				hs [y] = d.hs [y];
			}
			for (y = 0; y < 51; y++) {
				tutinki [y] = d.tom [y];
			}
			cl = PlayerPrefs.GetInt ("cl");

			yildizbasar = ananinki [cl];
			kalanganimet = d.kgs [cl];
			toplamganimet = d.toplamganimet;
			maxbasan = d.maxlevel;
			silver = d.silver;
			medal = d.medal;
			for (y = 0; y < 24; y++) {
				trsr [y] = d.trsr [y];
			}
			for (y = 0; y < 50; y++) {
				extras [y] = d.extras [y];
			}
			topkacan = d.topkacan;
			topgocen = d.topgocen;
			topyol = d.topyol;
			toplamskor = d.toplamskor;
			toplamsefer = d.toplamsefer;
			tkiaokcu = d.kiaokcu;
			tkiamiz = d.kiamiz;
			tkiasovalye = d.kiasovalye;
			tkiaatli = d.kiaatli;
			tkiaeskiya = d.kiaeskiya;
		} else {

			PlayerPrefs.SetInt ("cl", 0);
			cl = 0;
		}
	}
	/// <summary>
	/// These text fields simply show whatever string the three setters below receive.
	/// </summary>
	public Text hiz;
	public Text thumbArea;
	public Text dampener;

	Animator dmAnim;
	public void sethiz (string x)
	{
		hiz.text = x;
	}
	public void setDampener (string x)
	{
		dampener.text = x;
	}
	public void setThumbArea(string x)
	{
		thumbArea.text = x;
	}
}
