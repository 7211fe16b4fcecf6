/*
 * Keeps a pool of river objects hidden at start. Each nehcek call shows the first hidden one at z
 * = 55.
 */
using UnityEngine;

public class nehirbagci : MonoBehaviour
{
    public GameObject[] nehirler;
    void Start()
    {
        nehirler[0].SetActive(false);
        nehirler[1].SetActive(false);
        nehirler[2].SetActive(false);
        nehirler[3].SetActive(false);
        nehirler[4].SetActive(false);
    }

    public void nehcek()
    {
        // If every entry is active, nothing is shown. Start needs at least five entries in
        // nehirler.
        for (int i = 0; i < 50 && i < nehirler.Length; i++)
        {
            if (!nehirler[i].activeInHierarchy)
            {
                nehirler[i].transform.position = new Vector3(0f, 0f, 55f);
                nehirler[i].SetActive(true);
                break;
            }
        }
    }
}
