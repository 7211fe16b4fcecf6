/*
 * On start, fills the Text with yenihabereng when ct.eng is true, otherwise with yenihaber.
 */
using UnityEngine;
using UnityEngine.UI;

public class OzelHaberKontrol : MonoBehaviour {
    public string yenihaber;
    public string yenihabereng;
    public Text ebeynen;

    void Start()
    {
        if (ct.eng)
        {
            ebeynen.text = yenihabereng;
        }
        else
        {
            ebeynen.text = yenihaber;
        }

    }
}
