/*
 * Pages a long story string through a fixed-size UI Text, using the visible character count from
 * the text generator to find where each page ends. loadnewstory picks an English or Turkish XML
 * resource by ct.eng and keeps the chapter whose "no" attribute equals curchap. ileribut stores
 * the visible count of the current page in sayinx and shows the text from the sum of stored
 * counts. geribut rebuilds an earlier start offset from those same counts.
 */
using UnityEngine;
using System.Xml;
using UnityEngine.UI;

public class textcontrollerex : MonoBehaviour
{
	public GameObject xmldok;
	public int[] sayinx = new int[41];
	public int chnu;
	private int viewindex;
	public int curchap;
	public Text text01;
	private string hikaye;
	private string hiktemp;
	private float nextFire;
	public int current;
	public bool endreached;
	public int previndex;
	public GameObject hk1;
	public hikaye_UI hk2;

	// Use this for initialization
	void Start ()
	{
		// curchap is ct.ch, or ct.ch + 1 when hk2.oyunda is set.
		hk2 = hk1.GetComponent<hikaye_UI>();
		if (!hk2.oyunda)
		{
			curchap = ct.ch;
		}
		if (hk2.oyunda)
		{
			curchap = ct.ch + 1;
		}
		loadnewstory();
		text01.text = hikaye;
		hikaye = text01.text;
		current = 0;
		previndex = 0;
		endreached = false;
	}

	public void ileribut()
	{
		if (endreached)
		{
			Debug.Log("İSTİKBAL GÖKLERDEDİR");
		}
		if (Time.unscaledTime > nextFire && !endreached)
		{

			// Example: with pages showing 300 and 280 characters, two presses give eops = 580 and
			// the text starts at character 580. ForceUpdateCanvases refreshes the generator so
			// that the next count measures the new page.
			int nesi = text01.cachedTextGenerator.characterCountVisible;
			Debug.Log(nesi);
			sayinx[current] = nesi;
			
			current++;
			// current never exceeds 19.
			if (current == 20)
			{
				current--;
			}
			int eops = 0;
			for (int i = 0; i < current; i++)
			{
				eops = eops + sayinx[i];
			}
			
			text01.text = hikaye.Substring(eops);
			Canvas.ForceUpdateCanvases();

			nesi = text01.cachedTextGenerator.characterCountVisible;
			// A zero count means no text is left. The view steps back by previndex, the previous
			// page's count, then sets endreached and calls hk2.geribas.
			if (nesi == 0)
			{
				text01.text = hikaye.Substring(eops - previndex);
				Canvas.ForceUpdateCanvases();
				endreached = true;
				Debug.Log("ENDREACHEDİ VERDİM");
				hk2.geribas();

			}

			if (current != 0)
			{
				previndex = nesi;
			}

			// The 0.6 s cooldown uses unscaled time, so it also runs while Time.timeScale is 0.
			nextFire = Time.unscaledTime + 0.6f;
		}	
	}
	public void geribut()
	{
		if (current > 0)
		{
			
			current--;
			if (endreached && current > 0)
			{
				current = current - 1;
			}
			int eops = 0;
			// Example: when current goes from 2 to 1, the sum is sayinx[0] + sayinx[1], and
			// subtracting sayinx[1] starts the text at sayinx[0]. After the end was reached,
			// current steps back one extra page.
			for (int i = 0; i < current + 1; i++)
			{
				eops = eops + sayinx[i];
			}
			
			text01.text = hikaye.Substring(eops - sayinx[current]);
			Canvas.ForceUpdateCanvases();
		}

		if (endreached)
		{
			endreached = false;
		}

	}
	//determines story to load.
	public void loadnewstory()
	{
		viewindex = 0;
		XmlDocument htmlDoc = new XmlDocument ();
		TextAsset textAsset;
		
		if (ct.eng)
		{
			textAsset = Resources.Load ("dokumanteng", typeof(TextAsset)) as TextAsset;
		}
		else
		{
			textAsset = Resources.Load ("dokumanttr", typeof(TextAsset)) as TextAsset;
		}
		htmlDoc.LoadXml (textAsset.text);
		
		XmlReader reader = new XmlNodeReader (htmlDoc);
		while (reader.Read())
		{
			// Skips end tags. int.TryParse leaves chnu at 0 when the attribute is missing or not a
			// number.
			if (reader.Name == "chapter" && reader.NodeType != XmlNodeType.EndElement)
			{
				
				int.TryParse(reader.GetAttribute("no"), out chnu);
				reader.ReadStartElement("chapter");
				reader.MoveToContent();
				if (chnu == curchap)
				{
					hikaye = reader.ReadString();
					reader.ReadEndElement();
				}
			}
		}
		// Every "XYZT" marker becomes a plain space.
		hikaye = hikaye.Replace("XYZT", "\u0020");
		Canvas.ForceUpdateCanvases();
	}
}
