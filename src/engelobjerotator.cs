using UnityEngine;

public class engelobjerotator : MonoBehaviour
{
	public GameObject bodtorot;
	// Start is called before the first frame update
	void Start()
	{
		float torotro = Random.Range(0, 360);
		bodtorot.transform.eulerAngles = new Vector3(0, torotro, 0);
	}
	
	/// <summary>
	/// Runs again on every re-enable, so a pooled obstacle gets a fresh random yaw (whole degrees 0
	/// to 359) each time it is reused.
	/// </summary>
	void OnEnable()
	{
		float torotro = Random.Range(0, 360);
		bodtorot.transform.eulerAngles = new Vector3(0, torotro, 0);
	}
}
