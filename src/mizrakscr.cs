/*
 * An attached weapon piece that follows a holder transform and spends uses from the shared
 * oyunkontrol.wpns array. wpns[13] holds 7, 8 or 9 to choose the spear counter this object uses.
 * wpns[14] chooses the wing counter and wing textures, but only for pieces with mizrakmi false.
 */
using UnityEngine;

public class mizrakscr : MonoBehaviour
{
    public bool mizrakmi;
    public Transform miznok;
    Rigidbody kv;
    public float ax;
    public float b;
    public float c;
    oyunkontrol okscrpt;
    GameObject ok;
    int a;
    int k;
    public Texture[] wings;
    public Material right;
    public Material left;
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        ok = GameObject.FindWithTag("GameController");
        okscrpt = ok.GetComponent<oyunkontrol>();
        if(okscrpt.wpns[13] == 7){
            a = 1;
        }
        if(okscrpt.wpns[13] == 8){
            a = 2;
        }
        if(okscrpt.wpns[13] == 9){
            a = 3;
        }
        // The textures go onto the shared right and left materials, so every renderer using them
        // shows the chosen pair.
        if(okscrpt.wpns[14] == 10 && !mizrakmi){
            k = 1;
            right.mainTexture = wings[0];
            left.mainTexture = wings[1];
        }
        if(okscrpt.wpns[14] == 11 && !mizrakmi){
            k = 2; 
            right.mainTexture = wings[2];
            left.mainTexture = wings[3];
        }
        if(okscrpt.wpns[14] == 12 && !mizrakmi){
            k = 3;
            right.mainTexture = wings[4];
            left.mainTexture = wings[5];
        }
    }

    private void FixedUpdate()
    {
        // A spear is moved through its Rigidbody with offset (ax, b, c) from miznok. Other pieces
        // copy miznok's position and rotation exactly. Both cases do nothing while miznok is null.
        if(miznok != null &&mizrakmi) {
            kv.position = new Vector3(miznok.position.x + ax, miznok.position.y+ b, miznok.position.z + c); 
        }
        if(miznok != null && !mizrakmi){
            gameObject.transform.position = miznok.position;
            gameObject.transform.rotation = miznok.rotation;

        }
             
    }
    private void OnTriggerEnter (Collider other){
        // Each dusman contact spends one use. For example, wpns[7] = 1 becomes 0, mizrakkapa is
        // called, and the counter is held at 0 so it does not go negative.
        if(other.tag == "dusman" && a == 1){
            okscrpt.wpns[7] -= 1;
            if (okscrpt.wpns[7] <= 0) {
                okscrpt.mizrakkapa();
                okscrpt.wpns[7] = 0;
            }
        }
         if(other.tag == "dusman" && a == 2){
            okscrpt.wpns[8] -= 1;
            if (okscrpt.wpns[8] <= 0) {
                okscrpt.mizrakkapa();
                okscrpt.wpns[8] = 0;
                
            }
        }
         // Wing counters are clamped to 0 before sideskapa is called, the reverse order of the
         // spear branches.
         if(other.tag == "dusman" && k == 1){
            okscrpt.wpns[10] -= 1;
            if (okscrpt.wpns[10] <= 0) {
                okscrpt.wpns[10] = 0;
                okscrpt.sideskapa();
            }
        }
        if(other.tag == "dusman" && k == 2){
            okscrpt.wpns[11] -= 1;
            if (okscrpt.wpns[11] <= 0) {
                okscrpt.wpns[11] = 0;
                okscrpt.sideskapa();
            }
        }
       }
}
