/*
 * On Start, the attached Text shows TR_Text, with each "BREAK" turned into a newline, only when
 * the system language is Turkish.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextToTr : MonoBehaviour {
	
	public string TR_Text;
	private Text _textim;
	// Use this for initialization
	void Start () {
		_textim = transform.gameObject.GetComponent<Text> ();
		TR_Text = TR_Text.Replace("BREAK","\n");
		if (Application.systemLanguage == SystemLanguage.Turkish) {
			_textim.text = TR_Text;
		}
	
	}

}
