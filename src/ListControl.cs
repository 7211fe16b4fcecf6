/*
 * Fills a menu screen with the stored loot total and the highest level from GameMaster, and
 * refreshes every CoupleControl in CoupleList. oyna stores that level under PlayerPrefs key "cl"
 * before asking GameMaster to start the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ListControl : MonoBehaviour
{
    public GameObject CPointText;
    public GameObject KasaBilgisiTepe;        // kasadaki para miktarı textini dolduracak
    public GameObject[] CoupleList;
    CoupleControl birsey;
    public GameMaster annen;
    Text kasadaki;

    void Start()
    {
        GameObject gameController = GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<GameMaster>();

        kasadaki = KasaBilgisiTepe.GetComponent<Text>();
        kasadaki.text = "" + annen.toplamganimet;

        // buyaction writes kasadaki.text, so it only works after kasadaki has been assigned above.
        buyaction();

        // devam etmek için seçilen oyunun gözükmesi
        if (ct.eng)
        {
            CPointText.GetComponent<Text>().text = "Level " + annen.maxlevel;
        }
        else
        {
            CPointText.GetComponent<Text>().text = "Bölüm " + annen.maxlevel;
        }

    }


    // tüm gezicilerin couplenin refreshini yap
    public void buyaction()
    {
        for (int i = 0; i < CoupleList.Length; i++)
        {
            birsey = CoupleList[i].gameObject.GetComponent<CoupleControl>();
            birsey.RefreshCouple();

        }

        kasadaki.text = "" + annen.toplamganimet;
    }

    public void oyna()
    {
        

        // en son bölümü yükle
        Debug.Log(annen.maxlevel + ". bölümden itibaren oynamaya başlıyoruz");

        // Written before startscene so that the loaded level's Start reads this level number
        // through GetInt("cl").
        PlayerPrefs.SetInt("cl", annen.maxlevel);

        annen.startscene();
    }

}
