/*
 * Sets up one river segment at start. It gets a constant z velocity of ct.dur and shows either one
 * bridge at a random x or two different bridges at fixed sides. Four decorations are scattered and
 * the segment is tilted slightly. The segment hides itself once it leaves a collectshutter
 * trigger.
 */
using UnityEngine;

public class NehirKompleks : MonoBehaviour
{
    Rigidbody kv;
    public GameObject[] kopruler;
    public GameObject[] ivziv;
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        Vector3 ztut = new Vector3(0,0,ct.dur);
        kv.velocity = ztut;
        bool TrueOrFalse = GetRandomBool();
        kopruler[0].SetActive(false);
        kopruler[1].SetActive(false);
        kopruler[2].SetActive(false); //Hepsini Inaktif edip basliyoruz
        ivziv[0].SetActive(false);
        ivziv[1].SetActive(false);
        ivziv[2].SetActive(false);
        ivziv[3].SetActive(false);
        if (TrueOrFalse){
            int a = Random.Range(0,3);
            kopruler[a].SetActive(true);
            
            kopruler[a].transform.position = new Vector3(-2.5f,kopruler[a].transform.position.y, kopruler[a].transform.position.z);

            // This pick always yields a bridge other than a. A clash moves b up by one and 3 wraps
            // to 0, so a = 2, b = 2 gives b = 0, placed at x = 2.5 opposite the first bridge at
            // -2.5.
            int b = Random.Range(0,3);
            if (b == a) {
                b += 1;
            }
            if (b==3) {
                b = 0;
                
            }
            kopruler[b].SetActive(true);
            
            kopruler[b].transform.position = new Vector3(2.5f,kopruler[b].transform.position.y, kopruler[b].transform.position.z);

        }
        else{
            int a = Random.Range(0,3);
            kopruler[a].SetActive(true);
            // The single-bridge case picks any x from -3.5 to 2.5 instead of a fixed side.
            kopruler[a].transform.position = new Vector3(Random.Range(-3.5f,2.5f),kopruler[a].transform.position.y, kopruler[a].transform.position.z);
        }
        for (int a = 0; a < 4; a++){
            ivziv[a].SetActive(true);
            ivziv[a].transform.localPosition = new Vector3(Random.Range(-8f,8f), 0, Random.Range(-3f,3f));
        }
        // The int overload returns a whole number from -3 to 3, which is used as a yaw in degrees.
        float LolRightNow = Random.Range(-3,4);
        kv.transform.eulerAngles = new Vector3(0, LolRightNow, 0);
    }
    private void OnTriggerExit(Collider other){
        if(other.tag == "collectshutter"){
            gameObject.SetActive(false);
        }
    }
    private bool GetRandomBool()
    {
        // Twenty of the hundred values from 0 to 99 are multiples of 5, so this returns true about
        // 20% of the time and most segments get a single bridge.
        int BGaktif = Random.Range(0, 100);
        return (BGaktif%5 == 0) ? true: false;
    }
}
