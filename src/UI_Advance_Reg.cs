/*
 * Shows a progress summary of gold, silver, the current belt and total life, all read from the
 * GameMaster that Start finds by tag. That lookup overwrites any reference set in the inspector.
 * The summary is redrawn on every later OnEnable.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Advance_Reg : MonoBehaviour {
    public Text gold;
    public Text silver;
    public Text BeltTxt;
    public Text LifeTxt;
    public Image BeltImg;
    public Sprite[] imgs;
    bool init;
    public GameMaster annen;
    // Start is called before the first frame update
    void OnEnable() {
        if (init) refresh();
    }

    void Start() {
        GameObject gm = GameObject.FindWithTag("GameController");
        annen = gm.GetComponent<GameMaster>();
        refresh();
        init = true;
    }

    void refresh() {
        gold.text = string.Empty + annen.toplamganimet;
        silver.text = string.Empty + annen.silver;
        // extras[0] values 0 to 3 select the belt name, the slot count and imgs[0] to imgs[3]. Any
        // other value leaves the previous text and sprite in place.
        switch (annen.extras[0]) {
            case 0:
                BeltTxt.text = ct.eng ? "Belt of the Soldier\n1 Slot" : "Nefer Kuşağı\n 1 Slot";
                BeltImg.sprite = imgs[0];
                break;
            case 1:
                BeltTxt.text = ct.eng ? "Belt of the Lord\n3 Slot" : "Beyzade Kuşağı\n 3 Slot";
                BeltImg.sprite = imgs[1];
                break;
            case 2:
                BeltTxt.text = ct.eng ? "Belt of the King\n4 Slot" : "Hünkar Kuşağı\n 4 Slot";
                BeltImg.sprite = imgs[2];
                break;
            case 3:
                BeltTxt.text = ct.eng ? "Belt of the Emperor\n5 Slot" : "İmparator Kuşağı\n 5 Slot";
                BeltImg.sprite = imgs[3];
                break;
        }

        // Life is rebuilt here instead of read from canmax: a base of 50 plus 20, 30, 40, 50 or 60
        // for each owned book 0 to 4. For example, books 0 and 2 give 50 + 20 + 40 = 110.
        int totalmax = 50;
        for (int i = 0; i < 5; i++) {
            if (annen.life[i]) totalmax += ((i + 2) * 10);
        }
        LifeTxt.text = ct.eng ? "Total Life:\n" + totalmax + " points" : "Toplam Can:\n" + totalmax + " puan";
    }

}
