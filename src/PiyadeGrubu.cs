/*
 * Moves a group along negative z and reacts to triggers: ok objects move one shared effect to
 * their position and play the hitHard sound of the scene's oyunkontrol, and dusmanok objects are
 * destroyed on entry.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PiyadeGrubu : MonoBehaviour {

    Rigidbody kv;

    public GameObject oksekefekt;
    public oyunkontrol annen;


    void Start()
    {
        kv = GetComponent<Rigidbody>();
        // The z speed is ct.dur minus 0.7, so -17.7 with the default -17.
        Vector3 movement = new Vector3(0.0f, 0.0f, ct.dur-0.7f);
        kv.velocity = movement;

        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        annen = gameControllerObject.GetComponent<oyunkontrol>();
    }

    void OnTriggerEnter(Collider other)
        {
        if (other.tag == "ok")
        {
            oksekefekt.transform.position = other.transform.position;
            oksekefekt.SetActive(true);
            SoundManager.instance.PlayRndConflict(annen.hitHard);
        }

        if (other.tag == "dusmanok")
        {
            Destroy(other.gameObject);
        }

    }


    void OnTriggerExit(Collider other)
    {
        if (other.tag == "ok")
        {
            // ok objects are destroyed only on exit, so the effect stays visible while they pass
            // through.
            oksekefekt.SetActive(false);
            Destroy(other.gameObject);
        }

    }



}
