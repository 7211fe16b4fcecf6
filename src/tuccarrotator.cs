/*
 * Turns bodtorot to a random yaw at start. The int Random.Range overload gives whole degrees from
 * -10 to 9.
 */
using UnityEngine;

public class tuccarrotator : MonoBehaviour {
	public GameObject bodtorot;
	void Start()
	{

		float ranturn = Random.Range (-10, 10);
		bodtorot.transform.eulerAngles = new Vector3 (0, ranturn, 0);
	}
}
