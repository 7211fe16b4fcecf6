/*
 * Drives the player rider each frame. Awake picks one of three touch control schemes from the
 * stored "ctrllr" preference, and Start reads health, armour and weapon counts from the
 * oyunkontrol object found by tag. Update fires arrows from the chosen fire button and spends ammo
 * in annen.wpns, opening or closing the repair panel when ammo runs low or runs out. FixedUpdate
 * turns the touch direction into Rigidbody velocity and clamps position and height. Trigger
 * callbacks apply damage, deaths, jumps and height changes, sharing the flags meftaic, havada,
 * suda and koprude with FixedUpdate and the coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour{

    //Denetleyiciler
    public dokunmatikekran[] dokunekran;
    public Atesbutonu[] atesbuton;
    public GameObject[] atesalanlari; //Ateş Tuşu izgara alanı
    public GameObject[] joysticks; //JoyStick Tuşları

    //Oyuncu ayarları referansları
    public Animator atkafa; //At'ın Animator'ü.
    /// <summary>
    /// Awake looks this up by the "otkafa" tag; it is not assigned in the Inspector.
    /// </summary>
    private Animator otkafa; //Okçu'nun Animator'ü.
    public Collider kolaydir; //Kolaydır'ın Box Collideri
    public Rigidbody kv; //Kahraman2'nin rigidbody'si
    private AudioSource au;
    public BoxCollider kutu;

    //Ana-Can Ayarları
    public float can;
    public float zirh;

    //Kontrol Ayarları
    public float yukselt;
    /// <summary>
    /// Counts the rihtim and halickayik triggers currently overlapped, so the raised height only
    /// drops back to 0 once the last one is left.
    /// </summary>
    private int howhigh;
    public float runSpeed;
    public float breakSpeed;
    private float bodySpeed;
    public Sinir sinir;
    public float egim;

    //Hareket Değişkenleri
    public Vector3 krkt;
    public Vector3 dipte;
    /// <summary>
    /// Set on death and for the whole of a jump; it stops firing, steering and the FixedUpdate
    /// position clamp.
    /// </summary>
    public bool meftaic;
    private bool koprude;
    private bool suda;
    public bool ghosted;
    public Transform koprutrans;
    public Transform aracitrans;
    public Vector3 Hareket;
    private Vector2 direksiyon;

    //Silah değişkenleri
    public GameObject[] atis;
    public Transform Atisbelir;
    /// <summary>
    /// -1 means plain arrows with no ammo count; 1, 3 and 5 select single, triple and five-way
    /// shots; 6 fires atis[1] and starts annen's buff.
    /// </summary>
    public int oktipi;
    /// <summary>
    /// Update reads rotations from entries 0 to 4 for the five-way shot, so this needs at least
    /// five transforms.
    /// </summary>
    public Transform[] beslibelir;
    public GameObject atesyolu;
    public GameObject ganimetefekt;
    public GameObject canefekt;
    public GameObject canefektBlue;
    private ParticleSystem canfxR;
    private ParticleSystem canfxB;
    public ParticleSystem ganimetFX;
    public GameObject firebrCirc;
    public GameObject firebrOBJ;
    public GameObject firebr_aflameOBJ;
    private ParticleSystem firebr_aflameFX;
    private ParticleSystem firebrFX;
    private bool firebron;
    public GameObject okyeefekt;
    public GameObject mizrak;
    public GameObject SideBlades;
    public ParticleSystem partici;

    //Menü referansları
    public oyunkontrol annen;

    //silah yardımcı değişkenleri
    public float AtisSikligi;
    /// <summary>
    /// Time.time before which Update will not fire again.
    /// </summary>
    private float nextFire;
    public bool havada;

    /// <summary>
    /// Control scheme index chosen in Awake, shared by the fire button, touch area and settings
    /// methods.
    /// </summary>
    private int n;

    //Ayarlar
    private bool repairbuttonin;

    private float velosiraptor;

    private void Awake()
    {
        GameObject kao = GameObject.FindWithTag("atkafa");
        GameObject kol = GameObject.FindWithTag("otkafa");
        atkafa = kao.GetComponent<Animator>();
        otkafa = kol.GetComponent<Animator>();

        // Stored values 0 and 1 both choose scheme 0. Any other value leaves n at 0 and changes no
        // object's active state.
        switch (PlayerPrefs.GetInt("ctrllr"))
        {
            case 0:
                n = 0;
                atesalanlari[0].SetActive(true);
                atesalanlari[1].SetActive(false);
                atesalanlari[2].SetActive(false);
                joysticks[0].SetActive(true);
                joysticks[1].SetActive(false);
                joysticks[2].SetActive(false);
                break;

            case 1:
                n = 0;
                atesalanlari[0].SetActive(true);
                atesalanlari[1].SetActive(false);
                atesalanlari[2].SetActive(false);
                joysticks[0].SetActive(true);
                joysticks[1].SetActive(false);
                joysticks[2].SetActive(false);
                break;

            case 2:
                n = 1;
                atesalanlari[0].SetActive(false);
                atesalanlari[1].SetActive(true);
                atesalanlari[2].SetActive(false);
                joysticks[0].SetActive(false);
                joysticks[1].SetActive(true);
                joysticks[2].SetActive(false);
                break;

            case 3:
                n = 2;
                atesalanlari[0].SetActive(false);
                atesalanlari[1].SetActive(false);
                atesalanlari[2].SetActive(true);
                joysticks[0].SetActive(false);
                joysticks[1].SetActive(false);
                joysticks[2].SetActive(true);
                break;
        }
    }

    void Start(){        
        kolaydir = GetComponent<BoxCollider>();
        yukselt = 0f;
        meftaic = false;
        havada = false;
        kv = GetComponent<Rigidbody>();
        au = GetComponent<AudioSource>();
        // krkt is the velocity FixedUpdate applies while meftaic or suda is set and the player is
        // not airborne.
        krkt = new Vector3(0, 0, ct.dur); //sağa vektörü
        dipte = new Vector3(0, -3, ct.dur); //su vektörü

        GameObject poc = GameObject.FindWithTag("GameController");
        annen = poc.GetComponent<oyunkontrol>(); //Anafaşa erişmek için bu işlem yapılmalıdır.

        kutu = GetComponent<BoxCollider>();
        ganimetFX = ganimetefekt.GetComponent<ParticleSystem>();
        firebrFX = firebrOBJ.GetComponent<ParticleSystem>();
        firebr_aflameFX = firebr_aflameOBJ.GetComponent<ParticleSystem>();
        firebrCirc.SetActive(false);
               
        can = annen.can;
        zirh = annen.zirhmax;

        //Mızrak kontrolü
        if (annen.wpns[7] >= 1 || annen.wpns[8] >= 1)
        {
            mizrak.SetActive(true); //mızrak görsel açmak için
        }

        //Mızrak-siyah kontrolü
        if (annen.wpns[9] == -2)
        {
            mizrak.SetActive(true); //mızrak görsel açmak için
        }

        //Bıçak kontrolü
        if (annen.wpns[10] >= 1 || annen.wpns[11] >= 1)
        {
            SideBlades.SetActive(true); //bıçak görsel açmak için
        }

        //Bıçak-Siyah kontrolü
        if (annen.wpns[12] == -2)
        {
            SideBlades.SetActive(true); //bıçak görsel açmak için
        }

        // wpns[0] holds the equipped bow code. A value outside 0 to 6 keeps this raw code, or -1
        // if wpns at that index is zero or less.
        oktipi = annen.wpns[0];

        if (annen.wpns[oktipi] <= 0)
        {
            oktipi = -1;
        }

        // Odd codes 1, 3 and 5 need a positive count in their own slot, otherwise the bow is
        // unequipped by writing 0 back. Even codes 2, 4 and 6 map to the next lower odd shot type
        // without checking a count.
        switch (annen.wpns[0])
        {
            case 0:
                oktipi = -1;
                break;

            case 1:
                oktipi = 1;
                if (annen.wpns[1] <= 0)
                {
                    oktipi = -1;
                    annen.wpns[0] = 0;
                }
                break;

            case 2:
                oktipi = 1;
                break;

            case 3:
                oktipi = 3;
                if (annen.wpns[3] <= 0)
                {
                    oktipi = -1;
                    annen.wpns[0] = 0;
                }
                break;

            case 4:
                oktipi = 3;
                break;

            case 5:
                oktipi = 5;
                if (annen.wpns[5] <= 0)
                {
                    oktipi = -1;
                    annen.wpns[0] = 0;
                }
                break;

            case 6:
                oktipi = 5;
                break;
        }

        // The single shot gets a 0.3 s cooldown and the others 0.6 s. Update also uses this value
        // to choose the animation trigger.
        if (oktipi == 1)
        {
            AtisSikligi = 0.3f;
        }
        else
        {
            AtisSikligi = 0.6f;
        }

        partici = atesyolu.GetComponent<ParticleSystem>();
        canfxR = canefekt.GetComponent<ParticleSystem>();
        canfxB = canefektBlue.GetComponent<ParticleSystem>();

        atesyolu.SetActive(false);

        Debug.Log("Can şu anda playercontrolda" +can);

    }

    // Update is called once per frame
    void Update()
    {

        // Firing needs the active scheme's button to report CanFire, the cooldown to have passed
        // and meftaic to be clear, so there is no shooting during a jump or after death.
        if (atesbuton[n].CanFire() && Time.time > nextFire && !meftaic)
        {
            // Example: AtisSikligi 0.6 plays "okatanim", while 0.3 plays "hizliat".
            if (AtisSikligi > 0.4f)
            {
                otkafa.SetTrigger("okatanim");                

                SoundManager.instance.PlayRndSFX(annen.shootbow);
            }
            else
            {
                SoundManager.instance.PlayRndSFX(annen.shootbow);
                otkafa.SetTrigger("hizliat");
            }

            // These checks run in sequence. When a branch drops oktipi to -1 the -1 check has
            // already passed, so one press never fires twice.
            if (oktipi == -1)
            {
                Instantiate(atis[0], Atisbelir.position, Atisbelir.rotation);
                nextFire = Time.time + AtisSikligi;
            }

            if (oktipi == 1)
            {
                Instantiate(atis[0], Atisbelir.position, Atisbelir.rotation);
                nextFire = Time.time + 0.3f;

                // Ammo is spent only when code 1 is equipped. Code 2 also maps to oktipi 1 but
                // fires without reducing wpns[1].
                if (annen.wpns[0] == 1)
                {
                    annen.wpns[1] = annen.wpns[1] - 1;
                    // The repair offer opens once the count falls below 25 and silver is above
                    // 600, the price repairout charges for this slot.
                    if (annen.wpns[1] < 25 && !repairbuttonin && annen.silver > 600)
                    {
                        annen.repairprice.text = "600";
                        annen.repaircountertxt.text = string.Empty + annen.wpns[1];
                        repairin();
                    }

                    if (repairbuttonin)
                    {
                        annen.repaircountertxt.text = string.Empty + annen.wpns[1];
                    }

                    // Running out switches to plain arrows, writes 0 back to wpns, restores the
                    // 0.6 s cooldown and closes the repair panel unpaid.
                    if (annen.wpns[1] <= 0)
                    {
                        oktipi = -1;
                        annen.wpns[0] = 0;
                        annen.wpns[1] = 0;
                        AtisSikligi = 0.6f;

                        repairout(false);
                    }
                }
            }
            if (oktipi == 3)
            {
                Instantiate(atis[0], Atisbelir.position, Atisbelir.rotation);
                // Three arrows, 0.2 units apart along world x, all with the spawn point's
                // rotation.
                Instantiate(atis[0], Atisbelir.position + new Vector3(0.2f, 0, 0), Atisbelir.rotation);
                Instantiate(atis[0], Atisbelir.position + new Vector3(-0.2f, 0, 0), Atisbelir.rotation);
                nextFire = Time.time + AtisSikligi;

                if (annen.wpns[0] == 3)
                {
                    annen.wpns[3] = annen.wpns[3] - 1;
                    if (annen.wpns[3] < 10 && !repairbuttonin && annen.silver > 200)
                    {
                        annen.repairprice.text = "200";
                        repairin();
                    }

                    if (repairbuttonin)
                    {
                        annen.repaircountertxt.text = string.Empty + annen.wpns[3];
                    }

                    if (annen.wpns[3] <= 0)
                    {
                        annen.wpns[0] = 0;
                        annen.wpns[3] = 0;
                        oktipi = -1;

                        repairout(false);
                    }
                }
            }
            if (oktipi == 5)
            {
                // Five arrows from one point, each taking the rotation of one beslibelir transform
                // to fan the volley out.
                Instantiate(atis[0], Atisbelir.position, beslibelir[0].rotation);
                Instantiate(atis[0], Atisbelir.position, beslibelir[1].rotation);
                Instantiate(atis[0], Atisbelir.position, beslibelir[2].rotation);
                Instantiate(atis[0], Atisbelir.position, beslibelir[3].rotation);
                Instantiate(atis[0], Atisbelir.position, beslibelir[4].rotation);

                nextFire = Time.time + AtisSikligi;

                if (annen.wpns[0] == 5)
                {
                    annen.wpns[5] = annen.wpns[5] - 1;
                    if (annen.wpns[5] < 10 && !repairbuttonin && annen.silver > 200)
                    {
                        annen.repairprice.text = "200";

                        repairbuttonin = true;
                        repairin();
                    }

                    if (repairbuttonin)
                    {
                        annen.repaircountertxt.text = string.Empty + annen.wpns[5];
                    }

                    if (annen.wpns[5] <= 0)
                    {
                        oktipi = -1;
                        annen.wpns[0] = 0;
                        annen.wpns[5] = 0;

                        repairout(false);
                    }

                }
            }

            if (oktipi == 6)
            {
                // oktipi 6 starts annen's buff on every shot as well as spawning atis[1].
                annen.startbuff();
                Instantiate(atis[1], Atisbelir.position, Atisbelir.rotation);
                nextFire = Time.time + AtisSikligi;

            }

        }

    }

    void FixedUpdate()
    {
        // Steering reads the direction of the active touch area. Its x becomes world x and its y
        // becomes world z.
        direksiyon = dokunekran[n].GetDirection();
        Hareket = new Vector3(direksiyon.x, velosiraptor, direksiyon.y);

        if (!meftaic && !suda)
        {
            // Past x = ±3.95 and still pushing outward, breakSpeed replaces runSpeed, which slows
            // the approach to the edge when breakSpeed is lower.
            if ((kv.position.x > 3.95f && Hareket.x > 0) || (kv.position.x < -3.95f && Hareket.x < 0))
            {
                bodySpeed = breakSpeed;
                kv.velocity = Hareket * bodySpeed;
            } else
            {
                bodySpeed = runSpeed;

                kv.velocity = Hareket * bodySpeed;
            }
        }
        else if(!havada)
        {
            kv.velocity = krkt;
        }

        // During a jump the velocity from the previous step is clamped to x in [-1, 1] and z in
        // [-1.5, 2].
        if (havada)
        {
            kv.velocity = new Vector3(Mathf.Clamp(kv.velocity.x, -1, 1), kv.velocity.y,
                Mathf.Clamp(kv.velocity.z, -1.5f, 2));
        }

        // Runs after the branches above so that drowning always ends with the dipte sinking
        // velocity.
        if (meftaic && suda)
        {
            kv.velocity = dipte;
        }

        // Skipped while meftaic is set, so zipla can move y freely during a jump and a sinking
        // body is not pulled back to yukselt.
        if (!meftaic)
        {
            kv.position = new Vector3(  Mathf.Clamp(kv.position.x, sinir.xMin, sinir.xMax), yukselt,
                Mathf.Clamp(kv.position.z, sinir.zMin, sinir.zMax));

        }

        // On a bridge x is held within 0.7 of the bridge centre and y at 0.5. This is applied
        // after the general clamp, so it overrides it.
        if (koprude == true)
        {
            float minx = koprutrans.position.x - 0.7f;
            float maxx = koprutrans.position.x + 0.7f;

            kv.position = new Vector3(Mathf.Clamp(kv.position.x, minx, maxx), 0.5f, kv.position.z);
        }

        // Roll is proportional to sideways speed. Example: velocity x = 2 with egim = 10 gives a
        // tilt of -20 degrees around z.
        kv.rotation = Quaternion.Euler(0.0f, 0.0f, kv.velocity.x * -egim);       
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "dusman" && !meftaic && !ghosted && !firebron)
        {
            // Damage goes to armour first and spills into health only once armour is zero or below.
            // At most one of the three branches runs, because the death branch sets meftaic and
            // the armour branch needs zirh above zero.
            if (zirh <= 0f && (can - other.gameObject.GetComponent<enemystats>().defense <= 0))
            {
                float canimedi = can - other.gameObject.GetComponent<enemystats>().defense;
                Debug.Log("Zırh sıfır ve toplam can, " + canimedi + "puana düştü");
                meftaic = true;

                atkafa.SetBool("mefta", true);
                otkafa.SetBool("mefta", true);
                can = 0f;

                StartCoroutine(annen.cangodownfast(other.gameObject.GetComponent<enemystats>().defense));

                canfxR.Play();


                annen.OyunLose();
            }

            if (!meftaic && zirh <= 0 && (can - other.gameObject.GetComponent<enemystats>().defense > 0))
            {
                can = can - other.gameObject.GetComponent<enemystats>().defense;
                Debug.Log("Zırh sıfırdan küçük ve toplam can, " + can + "puana düştü");
                //egerki can sıfırdan başka bir sayı olduysa

                StartCoroutine(annen.cangodownfast(other.gameObject.GetComponent<enemystats>().defense));

                canfxR.Play();
            }

            // Armour takes the whole hit here even when the hit is larger. Example: zirh 5 and
            // defense 20 gives -15, clamped to 0, and can is unchanged.
            if (zirh > 0 && !meftaic)
            {
                
                zirh = zirh - other.gameObject.GetComponent<enemystats>().defense;
                Debug.Log("Zırh sıfırdan büyük ve toplam zırh, " + zirh);

                if (zirh <= 0f)
                {
                    zirh = 0f;
                    annen.anlikzirh = "yok";
                    annen.bodymat.mainTexture = annen.surucutextures[0];
                }
                
                canfxB.Play();
                StartCoroutine(annen.zirhgodownfast(other.gameObject.GetComponent<enemystats>().defense));

            }

           // Retagging the enemy stops its collider from matching "dusman" on a later entry.
           other.tag = "dead";
              

        }

        // With the fire breath ready, contact costs nothing and only releases it. The enemy keeps
        // its tag because the block above is skipped.
        if (other.tag == "dusman" && !meftaic && !ghosted && firebron)
        {
            StartCoroutine(releasefirebr());
            
        }

        if (other.tag == "ates" && !meftaic && !ghosted && !firebron)
        {


            StartCoroutine(atesle());

            // Fire does a flat 20 to health. Armour also loses 20, but only when it is at least
            // 10.
            if (can - 20f <= 0)
            {
                SoundManager.instance.PlayRndConflict(annen.fallScream);

                meftaic = true;

                atkafa.SetBool("mefta", true);
                otkafa.SetBool("mefta", true);

                can = 0f;

                StartCoroutine(annen.cangodownfast(20));

                annen.OyunLose();
            }
            else
            {
                SoundManager.instance.PlayRndConflict(annen.takeFireDmg);

                can = can - 20;
                if (zirh>=10)
                {
                    zirh = zirh - 20;
                }
                
                StartCoroutine(annen.cangodownfast(20));
                StartCoroutine(annen.zirhgodownfast(20));
            }

            canfxR.Play();

        }

        if (other.tag == "engel" && !meftaic && !ghosted)
        {
            SoundManager.instance.PlayRndConflict(annen.hitObstacle);

            // Obstacles without engelstats only play the hit sound. A str of 0 does no damage.
            if (other.gameObject.GetComponent<engelstats>())
            {

                if (can - other.gameObject.GetComponent<engelstats>().str <= 0)
                {
                    meftaic = true;

                    atkafa.SetBool("mefta", true);
                    otkafa.SetBool("mefta", true);

                    can = 0f;

                    StartCoroutine(annen.cangodownfast(other.gameObject.GetComponent<engelstats>().str));
                    annen.OyunLose();

                    canfxR.Play();

                }
                else if(other.gameObject.GetComponent<engelstats>().str != 0) //güçlü engeller, dokunur dokunmaz +1 defa ezer
                {
                    can = can - other.gameObject.GetComponent<engelstats>().str;
                    StartCoroutine(annen.cangodownfast(other.gameObject.GetComponent<engelstats>().str));
                    canfxR.Play();
                }
                
            }
        }

        // Small obstacles start a jump unless one is already running, and are retagged so they
        // cannot trigger it again.
        if (other.tag == "kucukengel")
        { 
                       
            if (!havada)
            {
                
                StartCoroutine(zipla());
            }
            other.tag = "dead";

        }

        if (other.tag == "ganimet")
        {
            ganimetFX.Play();
        }

        if (other.tag == "kopru")
        {
            koprutrans = other.transform;
            koprude = true;
            yukselt = 0.5f;
        }

        // Each entry adds to howhigh, so overlapping triggers stack. Example: entering two docks
        // gives 2, and leaving one leaves 1, so the height stays 0.3.
        if(other.tag == "rihtim")
        {
            howhigh++;
            yukselt = 0.3f;
        }

        if (other.tag == "halickayik")
        {
            howhigh++;
            yukselt = 0.3f;
        }

        // Water always kills: meftaic and suda together make FixedUpdate apply the dipte sinking
        // velocity.
        if (other.tag == "su" )
        {
            suda = true;
            meftaic = true;

            atkafa.SetBool("mefta", true);
            otkafa.SetBool("mefta", true);

            can = 0f;

            StartCoroutine(annen.cangodownfast(1000));

            // annen.cl equal to 45 plays fallScream instead of the river splash.
            if(annen.cl != 45)
            {
                SoundManager.instance.PlayRndConflict(annen.splashRiver);
            } else
            {
                SoundManager.instance.PlayRndConflict(annen.fallScream);
            }

            annen.OyunLose();

        }

        if (other.tag == "winzone")
        {
            // Turning off this object's BoxCollider stops any further trigger callbacks after
            // winning.
            kolaydir.enabled = false;
            StartCoroutine(annen.OyunWin());
        }

        // These hits do not check meftaic. Armour at 0.1 or below counts as empty, and each hit is
        // 10 points.
        if (other.tag == "dusmanok" && !ghosted)
        {
            if (zirh <= 0.1f && (can - 10f <= 0))
            {
                can = 0f;
                zirh = 0f;
                StartCoroutine(annen.cangodownfast(10f));
                canfxR.Play();

                Destroy(other.gameObject);                

                meftaic = true;
                atkafa.SetBool("mefta", true);
                otkafa.SetBool("mefta", true);

                annen.OyunLose();
            }

            // After this branch zirh is 0, so the armour branch below does not also run.
            if (zirh <=0.1f && (can - 10f > 0f) )
            {
                zirh = 0f;
                Destroy(other.gameObject);
                can = can - 10;
                StartCoroutine(annen.cangodownfast(10f));
                okyeefekt.SetActive(false);
                okyeefekt.SetActive(true);

                canefekt.SetActive(false);
                canefekt.SetActive(true);
            }

            if (zirh >0f)
            {
                SoundManager.instance.PlayRndConflict(annen.hitsoft);

                Destroy(other.gameObject);

                // Armour near 10 counts as emptied by this hit, so the body texture is reset to
                // the no-armour one.
                if (zirh < 10.1f && zirh > 9.8f)
                {
                    zirh = 0f;
                    annen.anlikzirh = "yok";
                    annen.bodymat.mainTexture = annen.surucutextures[0];
                }

                zirh = zirh - 10f;
                StartCoroutine(annen.zirhgodownfast(10f));
                okyeefekt.SetActive(false);
                okyeefekt.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Leaving a bridge resets the height at once. Docks and boats reset it only when howhigh
    /// returns to 0.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "rihtim" )
        {
            howhigh--;
            if (howhigh == 0)
            {
                yukselt = 0;
            }           
                      
        }

        if (other.tag == "halickayik")
        {
            howhigh--;

            if (howhigh == 0)
            {
                yukselt = 0;
            }          
        }

        if (other.tag == "kopru")
        {
            koprude = false;
            yukselt = 0;
        }
    }

    /// <summary>
    /// Arms the fire breath: it shows the flame, hides the circle and sets firebron, so the next
    /// enemy contact releases it instead of doing damage.
    /// </summary>
    public void firebreath()
    {
        firebr_aflameOBJ.SetActive(true);
        firebrCirc.SetActive(false);
        firebron = true;
    }

    /// <summary>
    /// Consumes the fire breath: it plays the burst, shows the circle for 0.8 s and clears firebron
    /// so later contacts deal damage again.
    /// </summary>
    IEnumerator releasefirebr()
    {
        SoundManager.instance.PlayRndSFX(annen.takeFireDmg);

        firebron = false;
        firebrFX.Play();
        firebrCirc.SetActive(true);
        firebr_aflameOBJ.SetActive(false);

        yield return new WaitForSeconds(0.8f);
        firebrCirc.SetActive(false);
        
    }

    /// <summary>
    /// Shows the burning effect for 2 seconds after a fire hit.
    /// </summary>
    IEnumerator atesle()
    {
        SoundManager.instance.PlayRndSFX(annen.takeFireDmg);

       
        atesyolu.SetActive(true);

        yield return new WaitForSeconds(2f);
        atesyolu.SetActive(false);
    }

    /// <summary>
    /// Setting meftaic suspends steering, firing and the position clamp for the jump. The tag
    /// becomes "mizrak" while airborne and is restored to "oyuncu" on landing.
    /// </summary>
    IEnumerator zipla()
    {
        SoundManager.instance.PlayRndConflict(annen.horseJump);

        meftaic = true;
        gameObject.tag = "mizrak";

        atkafa.SetTrigger("zipla");
        otkafa.SetTrigger("zipla");

        havada = true;

        // Each 0.01 s step moves y 15% of the way to 3. Example: 0 goes to 0.45, then 0.83, and
        // the loop stops once y is above 2.
        while (kv.position.y <= 2)
        {
            
            kv.position = new Vector3(Mathf.Clamp(kv.position.x, -4, 4), Mathf.Lerp(kv.position.y, 3f, 0.15f),
            kv.position.z);

            yield return new WaitForSeconds(0.01f);
        }

        yield return new WaitForSeconds(0.3f);

        // The descent eases toward 0 until y is 0.11 or below, then the next line snaps y to
        // exactly 0.
        while (kv.position.y > 0.11f)
        {

            kv.position = new Vector3(Mathf.Clamp(kv.position.x, -4, 4), Mathf.Lerp(kv.position.y, 0f, 0.15f),
            kv.position.z);

            yield return new WaitForSeconds(0.01f);
        }

        kv.position = new Vector3(kv.position.x, 0, kv.position.z);
        meftaic = false;
        havada = false;
        gameObject.tag = "oyuncu";
    }

    /// <summary>
    /// FixedUpdate reassigns bodySpeed from runSpeed or breakSpeed on every steering step.
    /// </summary>
    public void slideit(float slidevalue)
    {
        bodySpeed = slidevalue;
    }

    /// <summary>
    /// Opens the repair panel at once and shows its text 0.8 s later.
    /// </summary>
    private void repairin()
    {
        repairbuttonin = true;

        annen.repairpanel.SetActive(true);

        StartCoroutine(repairinwait());

    }

    IEnumerator repairinwait()
    {

        yield return new WaitForSeconds(0.8f);
        annen.repairtext.SetActive(true);

    }

    /// <summary>
    /// When paid, the refill and price follow the equipped code: code 1 sets 300 arrows for 600
    /// silver, and codes 3 and 5 set 100 for 200. Other codes refill nothing, but the coin sound
    /// still plays. Either way the panel closes.
    /// </summary>
    public void repairout(bool haspaid)
    {
        if (haspaid)
        {
            SoundManager.instance.PlayRndSFX(annen.buyCoin);

            switch (annen.wpns[0])
            {
                case 1:
                    annen.wpns[1] = 300;
                    annen.silver -= 600;
                    break;

                case 3:
                    annen.wpns[3] = 100;
                    annen.silver -= 200;
                    break;

                case 5:
                    annen.wpns[5] = 100;
                    annen.silver -= 200;
                    break;
            }
        }

        StartCoroutine(repairoutwait());
    }

    /// <summary>
    /// Plays the exit animations, then hides the panel after 0.8 s and clears repairbuttonin so a
    /// later low-ammo shot can open it again.
    /// </summary>
    IEnumerator repairoutwait()
    {
        annen.repaircounter.Play("countdownarrowout");

        if (annen.repairpanel.activeInHierarchy == true)
        {
            annen.repairpanel.GetComponent<Animator>().Play("repairout");
        }
        yield return new WaitForSeconds(0.8f);
        annen.repairpanel.SetActive(false);
        annen.repairtext.SetActive(false);
        repairbuttonin = false;
    }

    //Pause menü referanslarından gelen buton tetiklemeleri
    public void grenadeat()
    {
        // Spawns the prefab with its own stored position and rotation.
        Instantiate(atis[2]);
    }

    public void blastthehorn()
    {
        SoundManager.instance.PlayStraight(annen.hornSound);
        Instantiate(atis[3]);
    }

    public void raiseSpeed()
    {
        // Changes in steps of 1, and the new value is passed to annen as text.
        runSpeed = runSpeed + 1;
        annen.sethiz(runSpeed.ToString());
    }

    public void lowerSpeed()
    {
        runSpeed = runSpeed - 1;
        annen.sethiz(runSpeed.ToString());
    }

    public void raiseThumbArea()
    {
        // The touch area settings apply only to the active scheme n. Raising adds 1, but narrowing
        // takes away 2.
        dokunekran[n].safeThumbRange = dokunekran[n].safeThumbRange + 1;
        annen.setThumbArea(dokunekran[n].safeThumbRange.ToString());
    }

    public void narrowThumbArea()
    {
        dokunekran[n].safeThumbRange = dokunekran[n].safeThumbRange - 2;
        annen.setThumbArea(dokunekran[n].safeThumbRange.ToString());
    }

    public void raiseDampener()
    {
        // The dampener moves in steps of 0.01, and the new value is sent to annen as text.
        dokunekran[n].dampener = dokunekran[n].dampener + 0.01f;
        annen.setDampener(dokunekran[n].dampener.ToString());
    }

    public void lowerDampener()
    {
        dokunekran[n].dampener = dokunekran[n].dampener - 0.01f;
        annen.setDampener(dokunekran[n].dampener.ToString());
    }
}
