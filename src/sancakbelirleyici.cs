/*
 * Applies one of nine textures to the first renderer in this object's hierarchy, based on the
 * sancakyolsecimi field of the sancak component on the object tagged Level. The enum value maps to
 * an index from 0 to 8. That index selects from the textures loaded from Resources, using the eng
 * set when ct.eng is true.
 */
using UnityEngine;

public class sancakbelirleyici : MonoBehaviour {

	public sancak sancaktut;
	private int kod;
	public Renderer rend;
	private sancakyol sancakkod;
	public Texture[] yenitexture = new Texture[9];
	public Texture[] engtexture = new Texture[9];

	void Start () {
		GameObject katman1 = GameObject.FindWithTag("Level");
		// If no object is tagged Level, no texture is loaded and nothing is set.
		if(katman1){
			sancaktut = katman1.GetComponent<sancak>();

			sancakkod = sancaktut.sancakyolsecimi;

			// For example, sancakyol.bosna gives kod 5, so texture 06 or 06e is shown; unlisted
			// values keep kod at 0.
			switch(sancakkod){
				case sancakyol.eflak:
					kod = 0;
					break;
				case sancakyol.sirp:
					kod = 1;
					break;
				case sancakyol.macar:
					kod = 2;
					break;
				case sancakyol.mora:
					kod = 3;
					break;
				case sancakyol.akkoyun:
					kod = 4;
					break;
				case sancakyol.bosna:
					kod = 5;
					break;
				case sancakyol.eflakvlad:
					kod = 6;
					break;
				case sancakyol.bogdan:
					kod = 7;
					break;
				case sancakyol.osmanli:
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

			rend = GetComponentInChildren<Renderer>();
			rend.enabled =true;


				// sharedMaterial is the shared asset, so the change reaches every object that uses
				// that material.
				if(ct.eng){
					rend.sharedMaterial.mainTexture = engtexture[kod];

				} else {
					rend.sharedMaterial.mainTexture = yenitexture[kod];
				}


		}	
	}
}
