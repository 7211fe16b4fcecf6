/*
 * Drives one animated menu button and its three siblings. Its tag decides when its entry animation
 * starts and what picking it does. ganimet opens the slider and camera view behind a fade on the
 * GameMaster, kopru brings up the exit, and engel and dusman only play leave animations. Picking
 * goes through secinceolanlar, which runs the timed sequence in sectimbakalim. The public sectim
 * and gir fields instead force the leave states every frame from Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class menubutkont : MonoBehaviour
{
    public Animator butanitor;
    public Animator other1;
    public Animator other2;
    public Animator other3;
    public bool gir;
    public bool sectim;
    public bool secmedim;
    public GameMaster annen;
    // Start is called before the first frame update
    void Start()
    {
        // The coroutine runs inside this call up to its first yield, so a ganimet button sets gir
        // at once while the other tags wait.
        StartCoroutine(bekleyici());
        GameObject gameController =
        GameObject.FindWithTag("GameController");
        annen = gameController.GetComponent<GameMaster>();

    }
    IEnumerator bekleyici()
        {
            // Delays of 0, 0.3, 0.6 and 0.9 s for ganimet, engel, dusman and kopru make the
            // buttons enter one after another.
            if (gameObject.tag == "ganimet"){
                butanitor.SetBool("gir", true);
            }
            if (gameObject.tag == "engel"){
                 yield return new WaitForSeconds(0.3f);
                butanitor.SetBool("gir", true);
            }
            if (gameObject.tag == "dusman"){
                 yield return new WaitForSeconds(0.6f);
                butanitor.SetBool("gir", true);
            }
            if (gameObject.tag == "kopru"){
                 yield return new WaitForSeconds(0.9f);
                butanitor.SetBool("gir", true);
            }
        }

    // Update is called once per frame
    void Update()
    {
        // These fields are separate from the Animator parameters of the same names; while one is
        // true, the states are replayed on every frame.
        if (sectim){
            butanitor.Play("sagdancik");
            other1.Play("alttancik");

            other2.Play("alttancik");
            other3.Play("alttancik");
        }
        if (gir){
            butanitor.Play("alttancik");
            other1.Play("alttancik");
            other2.Play("alttancik");
            other3.Play("alttancik");
        }
    }
    public void secinceolanlar(){
        StartCoroutine(sectimbakalim());
    }
    IEnumerator sectimbakalim()
        {

            // Timeline: the buttons leave at 0, 0.1, 0.2 and 0.3 s, the fade-out starts at 0.7 s,
            // and the switch and fade-in happen at 1.1 s.
            if (gameObject.tag == "ganimet"){

                annen.slideron = true;
                butanitor.Play("sagdancik");
                yield return new WaitForSeconds(0.1f);
                other1.Play("alttancik");
                yield return new WaitForSeconds(0.1f);
                other2.Play("alttancik");
                yield return new WaitForSeconds(0.1f);
                other3.Play("alttancik");
                 yield return new WaitForSeconds(0.4f);
                // The fade coroutines run on this component, so deactivating this button
                // mid-sequence would stop them.
                StartCoroutine(annen.fadetoblack());
                yield return new WaitForSeconds(0.4f);
                annen.slidergetir();
                annen.kamerakosu();
                StartCoroutine(annen.fadefromblack());
                yield return new WaitForSeconds(1f);
            }
            if (gameObject.tag == "engel"){
                butanitor.Play("sagdancik");
                yield return new WaitForSeconds(0.1f);
                other1.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other2.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other3.SetBool("secmedim", true);
                yield return new WaitForSeconds(1f);
                Debug.Log("ARENA ÇALIŞTI");
                // Only this button's sectim parameter is cleared here; the siblings keep secmedim
                // set.
                butanitor.SetBool("sectim", false);
            }
            if (gameObject.tag == "dusman"){
                butanitor.SetBool("sectim", true);
                yield return new WaitForSeconds(0.1f);
                other1.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other2.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other3.SetBool("secmedim", true);
                yield return new WaitForSeconds(1f);
                Debug.Log("Başka bişi ÇALIŞTI");
                butanitor.SetBool("sectim", false);
            }
            if (gameObject.tag == "kopru"){
                butanitor.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other1.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other2.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                other3.SetBool("secmedim", true);
                yield return new WaitForSeconds(0.1f);
                // The exit is called 0.4 s after picking, once all four buttons have been told to
                // leave.
                annen.cikisgetir();

            }

        }
}
