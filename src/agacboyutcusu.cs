/*
 * Gives bodtosca a random scale at start, from 0.75 to 1.1, with width and depth shared and height
 * picked separately.
 */
using UnityEngine;

public class agacboyutcusu : MonoBehaviour {

    public GameObject bodtosca;

    void Start()
    {
        float boyx = Random.Range(0.75f, 1.1f);
        float boyy = Random.Range(0.75f, 1.1f);

        bodtosca.transform.localScale = new Vector3(boyx, boyy, boyx);
    }
}
