// The host's part of the physics for the two triggers that every run relies on: the gem shutter
// behind the rider and the road's bounds (yokedensinir). The stand-in engine detects no
// collisions, so this sends what Unity's physics would when a moving object (one with a Rigidbody)
// crosses the shutter, or a unit that the level sent leaves the road.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Road : MonoBehaviour
{
    public GameObject shutter;
    public GameObject bounds;
    public float shutterZ = -6f;
    public float nearZ = -15f, farZ = 90f, sideX = 30f;
    readonly HashSet<GameObject> shut = new HashSet<GameObject>();

    void FixedUpdate()
    {
        foreach (GameObject g in Engine.SceneObjects().Where(g => g.activeInHierarchy && g.GetComponent<Rigidbody>() != null && g != gameObject))
        {
            Vector3 p = g.transform.position;
            if (p.z < shutterZ && shut.Add(g)) Engine.TriggerEnter(shutter, g);
            if (p.z >= shutterZ) shut.Remove(g);
            bool left = p.z < nearZ || p.z > farZ || p.x < -sideX || p.x > sideX;
            if (left && g.transform.parent == null) Engine.TriggerExit(bounds, g);
        }
    }
}
