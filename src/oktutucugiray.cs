/*
 * Blocks projectiles. A dusmanok plays the hitHard sound and the one shared particle effect at its
 * position, while an ok is removed silently.
 */
using UnityEngine;

public class oktutucugiray : MonoBehaviour
{
    public GameObject oksekefekt;
    ParticleSystem sistem;
    oyunkontrol annen;
    
    void Start()
    {
        GameObject gameController =
        GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<oyunkontrol>();
        sistem = oksekefekt.GetComponent<ParticleSystem>();
    }

    private void OnTriggerEnter(Collider other){
        if (other.tag == "dusmanok"){
            SoundManager.instance.PlayRndConflict(annen.hitHard);
            Destroy(other.gameObject);
            // Destroy is deferred to the end of the frame, so the projectile's position can still
            // be read here.
            oksekefekt.transform.position = other.transform.position;
            sistem.Play();
        }
        
        if (other.tag == "ok"){
            Destroy(other.gameObject);
        }
    }
}
