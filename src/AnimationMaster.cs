/*
 * Watches the scroll content's vertical anchored position and fires the two panel animators when
 * it crosses 30, and can scroll the content back to the top from script. The altgitti flag makes
 * each direction fire once per crossing instead of every frame; at exactly 30 neither branch runs,
 * so the current state is kept.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimationMaster : MonoBehaviour {
    public GameObject ViewContent;
    public GameObject skrolrekt;
    public Text kasa;
    public GameObject lowpanel;
    public GameObject toppanel;
    Animator lowpananitor;
    Animator toppananitor;
    RectTransform contentrect;
    ScrollRect skrol;
    GameMaster annen;
    bool altgitti = false;

	// Use this for initialization
	void Start () {
        GameObject ajan = GameObject.FindWithTag("GameController");
        annen = ajan.GetComponent<GameMaster>();
        lowpananitor = lowpanel.GetComponent<Animator>(); toppananitor = toppanel.GetComponent<Animator>();
        contentrect = ViewContent.GetComponent<RectTransform>();
        skrol = skrolrekt.GetComponent<ScrollRect>();
    }
	
	// Update is called once per frame
	void Update () {
        if (ViewContent.GetComponent<RectTransform>().anchoredPosition.y > 30 && altgitti == false)
        {
            lowpananitor.SetTrigger("lowpandown");
            toppananitor.SetTrigger("toppandown");            
            // The kasa label is refreshed from GameMaster.toplamganimet only when the panels go
            // down.
            kasa.text = "" + annen.toplamganimet;
            Debug.Log("alt animasyonu çalıştı ve gitti ");
            altgitti = true;
        }

        if(ViewContent.GetComponent<RectTransform>().anchoredPosition.y < 30 && altgitti == true)
        {
            lowpananitor.SetTrigger("lowpanup");
            toppananitor.SetTrigger("toppanup");
            Debug.Log("alt animasyonu çalıştı ve geri geldi");
            altgitti = false;
        }        
    }

    public void backtotop()
    {
        StartCoroutine(bektutap());
    }

    public IEnumerator bektutap()
    {
        skrol.inertia = false;
        // Moves 7000 units per unscaled second, about 117 per frame at 60 fps, and keeps moving
        // even when Time.timeScale is 0.
        for (float f = contentrect.anchoredPosition.y; f > 0; f -= Time.unscaledDeltaTime * 7000)
        {
            contentrect.anchoredPosition = new Vector2(0, f);
            yield return null;
        }
        // The loop ends once f reaches 0 or less without writing that value, so the exact top
        // position is set here.
        contentrect.anchoredPosition = new Vector2(0, 0);
        skrol.inertia = true;
    }
}
