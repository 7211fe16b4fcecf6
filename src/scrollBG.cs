/*
 * Scrolls the material's main texture along its second axis without end and puts back the saved
 * offset on disable.
 */
using UnityEngine;

public class scrollBG : MonoBehaviour {

	Vector2 kayitliofset;

	[Range(0.0f,3.0f)]
	public float scrollhizi;

	public Material[] materyal;
	public Renderer rendeci;

	void Start () {
	
		kayitliofset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		rendeci = GetComponent<Renderer> ();
	
	}

	void Update () {
		// With speed 0.5 at time 3.2, the product 1.6 wraps to 0.6, and the offset used is -0.6.
		float x = Mathf.Repeat (Time.time * scrollhizi ,1.0f);

		x *= -1; //scroll yönü

			Vector2 offset = new Vector2 (kayitliofset.x , x);
			GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex" , offset);

	}

	void OnDisable(){
			GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex" , kayitliofset);
	}
}
