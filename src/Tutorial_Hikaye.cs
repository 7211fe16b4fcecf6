/*
 * Steps through five panels, one per call of hikayetutdegistir. Each call hides the current hold
 * object and shows the next, and the fifth call deactivates this object.
 */
using UnityEngine;

public class Tutorial_Hikaye : MonoBehaviour {
	
	public GameObject hold1;
	public GameObject hold2;
	public GameObject hold3;
	public GameObject hold4;
	public GameObject hold5;
	
	private int x;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void hikayetutdegistir()
	{
		// x starts at 0, so the first call moves from hold1 to hold2. Calls after the fifth match
		// no branch.
		x++;
		
		if (x == 1){
			
			hold1.SetActive (false);
			hold2.SetActive (true);
			
		}
		if (x == 2) {
			hold2.SetActive (false);
			hold3.SetActive (true);
		}
		if (x == 3) {
			hold3.SetActive (false);
			hold4.SetActive (true);
		}
		if (x == 4) {
			hold4.SetActive (false);
			hold5.SetActive (true);
		}

		if (x == 5) {
			gameObject.SetActive (false);
		}
	}
}
