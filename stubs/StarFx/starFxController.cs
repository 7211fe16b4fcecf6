// Small replacement for the outside star effect: written from its callers in GameEndController.
// ea is set to the stars earned (0-3) just before its object is switched on; when on, it shows
// that many of its child star objects.
using UnityEngine;

public class starFxController : MonoBehaviour
{
	public int ea;

	void OnEnable()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(i < ea);
		}
	}
}
