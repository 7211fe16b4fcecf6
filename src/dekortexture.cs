/*
 * Sets the firstone material's mainTexture to entext when ct.eng is true, else to trtext, once at
 * start.
 */
using UnityEngine;
using UnityEngine.UI;

public class dekortexture : MonoBehaviour {

    public Material firstone;
    public Texture trtext;
    public Texture entext;

	// Use this for initialization
	void Start () {
		
        if(ct.eng) firstone.mainTexture = entext;
        else firstone.mainTexture = trtext;

    }
}
