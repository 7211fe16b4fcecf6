/*
 * UI_bow_self only holds inspector references and has an empty Start. UI_MenuSettings loads
 * graphics level, sound, controller layout and belt position from PlayerPrefs in Start and writes
 * some defaults back. refres then applies them to the toggle images, QualitySettings,
 * AudioListener.volume and ct.beltTop. Each public setter saves its argument to PlayerPrefs,
 * updates the cached field and calls refres; OnEnable applies them again after Start.
 */
using UnityEngine;
using UnityEngine.UI;	//this allows Unity to reference UI elements
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using System.Security.Cryptography;

/// <summary>
/// No behavior of its own; its fields are only filled in from the inspector.
/// </summary>
public class UI_bow_self : MonoBehaviour
{
public Text description;
public GameObject butA;
public GameObject butB;
public Text butAText;
public Text butBText;
public Image Coin;
public Text CoinTxt;
public Sprite transparent;
public Image frame;
public Sprite [] imgs;
    void Start(){

    }
}

public class UI_MenuSettings : MonoBehaviour
{

    public Sprite ongreen;
    public Sprite offgreen;
    public Image g1;
    public Image g2;
    public Image g3;
    public Image s1;
    public Image s2;
    public Image ctrl1;
    public Image ctrl2;
    public Image ctrl3;
    public Image blt1;
    public Image blt2;
    public Text ctrltxt;
    public Text blttxt;
    /// <summary>
    /// Cached copies of the saved preferences that refres reads; they change only through Start and
    /// the setters.
    /// </summary>
    int glevel;
    bool sound;
    int ctrllr;
    int blt;

    bool	initialized=false;

    void Start()
    {
        // Defaults to 1 when the key is missing, but unlike ctrllr and blt it is not written back.
        glevel = PlayerPrefs.GetInt("glevel",1);

        // Stored value 0 (also what a missing key reads as) or 2 means on and is saved as 2; 1
        // means off. Any other value leaves sound at its default false.
        if (PlayerPrefs.GetInt("sound")==0 || PlayerPrefs.GetInt("sound")==2)
        {PlayerPrefs.SetInt("sound",2);// 0 ya da sifirsa acık olması lazım - varsayılan olarak acık dedik
            sound=true;
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            //acık degilse kapalı sayıyoruz
            sound=false;
        }

        // Writing the value back saves the default 1 on first run.
        ctrllr = PlayerPrefs.GetInt("ctrllr",1);
        PlayerPrefs.SetInt("ctrllr", ctrllr);

        blt = PlayerPrefs.GetInt("blt", 1);
        PlayerPrefs.SetInt("blt", blt);


    initialized=true;

    refres();
    }void OnEnable(){
        if (initialized)
        {refres();
        }
    }


public void setgraphs(int svy){
    PlayerPrefs.SetInt("glevel", svy);
    // Reads the value back from PlayerPrefs instead of using svy; the result is the same.
    glevel = PlayerPrefs.GetInt("glevel");
    refres();
}


public void setsound(int svy){
    // The raw argument is stored, so a 0 stays 0 until the next Start rewrites it to 2.
    PlayerPrefs.SetInt("sound", svy);
        if (svy==0 || svy==2)
        {
            //eger acık secilmisse - sound - true yapıyoruz
            sound=true;
        }
        if (svy==1)
        {
            //kapalı secilmisse sound false yapıyoruz
            sound=false;
        }
    refres();
    }

public void setctrllr(int svy){
    PlayerPrefs.SetInt("ctrllr", svy);
    ctrllr=svy;
    refres();
}
    //1 tepede, 2 sagda
    public void bltpos(int svy){
    // Stores 1 or 2 as given; refres handles only those two values.
    PlayerPrefs.SetInt("blt", svy);
    blt = svy;
    refres();
}

    private void refres()
    {

        // Levels 1, 2 and 3 map to quality indices 0, 2 and 6; any other glevel leaves the sprites
        // and quality unchanged.
        switch (glevel){
            case 1: 
            g1.sprite=ongreen;
            g2.sprite=offgreen;
            g3.sprite=offgreen;
            QualitySettings.SetQualityLevel(0);
            break;
            case 2: 
            g1.sprite=offgreen;
            g2.sprite=ongreen;
            g3.sprite=offgreen;
            QualitySettings.SetQualityLevel(2);
            break;
            case 3: 
            g1.sprite=offgreen;
            g2.sprite=offgreen;
            g3.sprite=ongreen;
            QualitySettings.SetQualityLevel(6);
            break;
        }

        // Sound off sets the global listener volume to zero, which mutes all audio rather than one
        // source.
        if (sound)
        { AudioListener.volume = 1f;
        s1.sprite=ongreen;
        s2.sprite=offgreen;
        }
        else
        { AudioListener.volume = 0f;
            s2.sprite = ongreen;
            s1.sprite = offgreen;
        }


        // Only one of the three layout images is enabled at a time; values outside 1 to 3 leave
        // the images and text as they were.
        switch(ctrllr){
            case 1:
            ctrl1.enabled=true;
            ctrl2.enabled=false;
            ctrl3.enabled=false;
                ctrltxt.text = (ct.eng) ? "Controller on the right, Fire button on the left" : "Kumanda sağda, Atış Tuşu solda";
            break;
            case 2:
            ctrl1.enabled=false;
            ctrl2.enabled=true;
            ctrl3.enabled=false;
                ctrltxt.text = (ct.eng) ? "Controller on the left, Fire button on the right" : "Kumanda solda, Atış Tuşu sağda";
                break;
            case 3:
            ctrl1.enabled=false;
            ctrl2.enabled=false;
            ctrl3.enabled=true;
                ctrltxt.text = (ct.eng) ? "Controller free on the lower part of the screen, fire button free on middle part of the screen" : "Kumanda ekranın alt kısmında her yerde, Atış Tuşu ekranın orta kısmında her yerde";
                break;
        }

        // Besides the images and label, this sets ct.beltTop to true for 1 and false for 2; other
        // values leave it unchanged.
        switch (blt)
        {
            case 1:
                blt1.enabled = true;
                blt2.enabled = false;
                blttxt.text = (ct.eng) ? "Top" : "Tepede";
                ct.beltTop = true;
                break;
            case 2:
                blt1.enabled = false;
                blt2.enabled = true;
                ct.beltTop = false;
                blttxt.text = (ct.eng) ? "Right" : "Sağda";
                break;
        }


    }
}
