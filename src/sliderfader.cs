using UnityEngine;
using UnityEngine.UI; //Required when Using UI elements.

/// <summary>
/// Holds references for a fade overlay; has no behaviour of its own.
/// </summary>
public class sliderfader : MonoBehaviour {

	public GameObject blacker;
	public Image blackim;

	private bool asd;

	private bool starter;

	public bolumseckont annen;

}
