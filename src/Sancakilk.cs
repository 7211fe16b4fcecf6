/*
 * Shows one of nine textures on the first renderer in this object's hierarchy. The choice comes
 * from the sancakinitsecimi value on the object tagged Level. That value becomes an index from 0
 * to 8, both texture sets are loaded from Resources, and ct.eng decides which set supplies the
 * texture.
 */
using UnityEngine;

public class Sancakilk : MonoBehaviour {

	public sancak sancaktut;
	private sancakinit sancakkod;
	private int kod;
	public Renderer rend;

	public Texture[] yenitexture = new Texture[9];
	public Texture[] engtexture = new Texture[9];

	void Start () {
		GameObject katman1 = GameObject.FindWithTag("Level");
		// Without an object tagged Level, nothing is loaded and the renderer keeps its current
		// texture.
		if(katman1){
			sancaktut = katman1.GetComponent<sancak>();
			sancakkod = sancaktut.sancakinitsecimi;

			rend = GetComponentInChildren<Renderer>();
			rend.enabled =true;

			// The cases map in order to indices 0 to 8, so mora gives 3; a value outside these
			// cases leaves kod at its default of 0.
			switch(sancakkod){
			case sancakinit.eflak:
				kod = 0;
				break;
			case sancakinit.sirp:
				kod = 1;
				break;
			case sancakinit.macar:
				kod = 2;
				break;
			case sancakinit.mora:
				kod = 3;
				break;
			case sancakinit.akkoyun:
				kod = 4;
				break;
			case sancakinit.bosna:
				kod = 5;
				break;
			case sancakinit.eflakvlad:
				kod = 6;
				break;
			case sancakinit.bogdan:
				kod = 7;
				break;
			case sancakinit.osmanli:
				kod = 8;
				break;
			}

			yenitexture[0] = Resources.Load("01") as Texture;
			yenitexture[1] = Resources.Load("02") as Texture;
			yenitexture[2] = Resources.Load("03") as Texture;
			yenitexture[3] = Resources.Load("04") as Texture;
			yenitexture[4] = Resources.Load("05") as Texture;
			yenitexture[5] = Resources.Load("06") as Texture;
			yenitexture[6] = Resources.Load("07") as Texture;
			yenitexture[7] = Resources.Load("08") as Texture;
			yenitexture[8] = Resources.Load("09") as Texture;

			engtexture[0] = Resources.Load("01e") as Texture;
			engtexture[1] = Resources.Load("02e") as Texture;
			engtexture[2] = Resources.Load("03e") as Texture;
			engtexture[3] = Resources.Load("04e") as Texture;
			engtexture[4] = Resources.Load("05") as Texture;
			engtexture[5] = Resources.Load("06e") as Texture;
			engtexture[6] = Resources.Load("07") as Texture;
			engtexture[7] = Resources.Load("08e") as Texture;
			engtexture[8] = Resources.Load("09e") as Texture;

			// Writing to sharedMaterial changes the material asset itself, so every renderer
			// sharing that material shows the chosen texture.
			if(ct.eng){
				rend.sharedMaterial.mainTexture = engtexture[kod];

			} else {
				rend.sharedMaterial.mainTexture = yenitexture[kod];
			}



		}	
	}
}
