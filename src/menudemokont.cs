/*
 * Runs the menu's background demo. It restores normal time and chooses flag and ground textures
 * from the GameMaster's hominki[0]. Then it spawns units endlessly along six node paths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class menudemokont : MonoBehaviour
{
    public GameObject sovalye;
    public GameObject okcu;
    public GameObject atli;
    public Transform nod1;
    public Transform nod2;
    public Transform nod3;
    public Transform nod4;
    public Transform nod5;
    public Transform nod6;
    public Material bayrakci;
    public Texture osmanlitexture;
    public Texture gercekmavi;
    public GameMaster annen;
    void Start()
    {
        GameObject gameController =
        GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<GameMaster>();
        // WaitForSeconds counts scaled time, so a timeScale left at 0 would freeze the demo loop
        // at its first wait.
        if (Time.timeScale == 0) {
            Time.timeScale = 1;
        }
        Renderer rendy =  GetComponent<Renderer>();
        // Both textures go to shared materials, so every renderer using bayrakci or this
        // renderer's material changes. In the editor, the change also stays on the material
        // assets.
        if (!annen.hominki[0]){
            bayrakci.mainTexture = osmanlitexture;
            rendy.sharedMaterial.mainTexture = gercekmavi;
        }
        StartCoroutine(demolar());
    }

    IEnumerator demolar()
    {
        // Each pass spawns a lead unit and then an atli at each node in turn, twelve spawns over
        // 45.5 s, before starting over. Spawned objects are not tracked or removed here.
        while(true)
        {
            Instantiate(sovalye,nod1.position,nod1.rotation);
            yield return new WaitForSeconds(3.5f);
            Instantiate(atli,nod1.position,nod1.rotation);
            yield return new WaitForSeconds(2f);
            Instantiate(okcu,nod2.position,nod2.rotation);
            yield return new WaitForSeconds(3.5f);
            Instantiate(atli,nod2.position,nod2.rotation);
            yield return new WaitForSeconds(3f);
            Instantiate(sovalye,nod3.position,nod3.rotation);
            yield return new WaitForSeconds(5f);
            Instantiate(atli,nod3.position,nod3.rotation);
            yield return new WaitForSeconds(5f);
            Instantiate(okcu,nod4.position,nod4.rotation);
            yield return new WaitForSeconds(5f);
            Instantiate(atli,nod4.position,nod4.rotation);
            yield return new WaitForSeconds(5f);
             Instantiate(sovalye,nod5.position,nod5.rotation);
            yield return new WaitForSeconds(3.5f);
            Instantiate(atli,nod5.position,nod5.rotation);
            yield return new WaitForSeconds(3f);
            Instantiate(okcu,nod6.position,nod6.rotation);
            yield return new WaitForSeconds(3.5f);
            Instantiate(atli,nod6.position,nod6.rotation);
            yield return new WaitForSeconds(3.5f);
        }
        
    }
}
