/*
 * Picks the logo at startup: logotur when the device's system language is Turkish and logoeng for
 * any other language, set on this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class logoswapper : MonoBehaviour
{
    public Sprite logoeng;
    public Sprite logotur;

    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Turkish)
        {
            Image sample = gameObject.GetComponent<Image>();
            sample.sprite = logotur;
        }
        else
        {
            Image sample = gameObject.GetComponent<Image>();
            sample.sprite = logoeng;
        }
    }
}
