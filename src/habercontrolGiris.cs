/*
 * Reads a text from the tagged GameMaster, picking habereng when ct.eng is true and habertr
 * otherwise, shows it in ebeynen, and destroys its parent object ten seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class habercontrolGiris : MonoBehaviour {

    public GameMaster annen;
    string alinanhaber = "";
    public Text ebeynen;
    
    void Start()
    {
        GameObject ajan = GameObject.FindWithTag("GameController");
        annen = ajan.GetComponent<GameMaster>();

        alinanhaber = ct.eng ? annen.habereng : annen.habertr;
        // Each "BREAK" becomes a line break, so "A BREAK B" shows as "A " and " B" on two lines;
        // the match is case-sensitive.
        alinanhaber = alinanhaber.Replace("BREAK", "\n");
        ebeynen.text = alinanhaber;
        StartCoroutine(destroyself());        
    }
	
    IEnumerator destroyself()
    {
        yield return new WaitForSeconds(10);
        Destroy(this.transform.parent.gameObject);
    }
}
