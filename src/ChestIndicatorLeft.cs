/*
 * Half a second after start, reads chestLeft2 from the CoupleControl on this object or a parent
 * and shows that many of its two chest objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChestIndicatorLeft : MonoBehaviour {
    public GameObject[] chests = new GameObject[2];
    
    void Start()
    {
        StartCoroutine(coupleConnector());
    }
    IEnumerator coupleConnector()
    {
        yield return new WaitForSeconds(0.5f);
        CoupleControl coupleScript = GetComponentInParent<CoupleControl>();
        lightUpChests(coupleScript.chestLeft2);
    }

    public void lightUpChests(int amount)
    {
        // Values other than 0, 1 or 2 match no case and leave both chests as they were; with 1,
        // only chests[1] is shown.
        switch (amount)
        {
            case 0:
                chests[0].SetActive(false);
                chests[1].SetActive(false);
                break;
            case 1:
                chests[0].SetActive(false);
                chests[1].SetActive(true);
                break;
            case 2:
                chests[0].SetActive(true);
                chests[1].SetActive(true);
                break;
        }
    }
}
