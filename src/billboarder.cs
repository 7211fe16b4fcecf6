/*
 * Each frame turns the object to match the main camera's forward and up directions, so it lines up
 * with the view rather than pointing at the camera's position.
 */
using UnityEngine;

public class billboarder : MonoBehaviour {

    public Camera m_Camera;
    GameObject sth;

    void Start()
    {
        sth = GameObject.FindWithTag("MainCamera");
        m_Camera = sth.GetComponent<Camera>();
    }
    void Update()
    {
        transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.forward,
            m_Camera.transform.rotation * Vector3.up);
    }
}
