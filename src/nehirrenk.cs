/*
 * Sets the river shader's "_horizonColor" vector to match the ground type chosen on the sancak
 * component of the Level-tagged object.
 */
using UnityEngine;

public class nehirrenk : MonoBehaviour
{
    public Renderer rend;
    public sancak sancaktut;
    zemininit zeminkod;
    int zkod;
    Vector4 yenicolor;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        Material _mat = rend.sharedMaterial;
        GameObject levelget = GameObject.FindWithTag("Level");
        // This default, equal to the cimen value, is kept when no Level object exists or the
        // ground type has no case below.
        yenicolor = new Vector4(0.0f,0.973f,0.851f,0.0f);
        if (levelget){
            sancaktut = levelget.GetComponent<sancak>();
            zeminkod = sancaktut.zemininitsecimi;
            // corak, kayalik, kum and camur share one value, and kar has its own. Every value
            // keeps 0 in its fourth component.
            switch(zeminkod){
                case zemininit.cimen:
                    yenicolor = new Vector4(0.0f,0.973f,0.851f,0.0f);
                    break;
                case zemininit.cimenaydin:
                    yenicolor = new Vector4(0.757f,1.0f,0.969f,0.0f);
                    break;
                case zemininit.cimensari:
                    yenicolor = new Vector4(0.855f,1.0f,0.69f,0.0f);
                    break;
                case zemininit.corak:
                    yenicolor = new Vector4(0.984f,0.655f,0.239f,0.0f);
                    break;
                case zemininit.kayalik:
                    yenicolor =  new Vector4(0.984f,0.655f,0.239f,0.0f);
                    break;
                case zemininit.kum:
                    yenicolor = new Vector4(0.984f,0.655f,0.239f,0.0f);
                    break;
                case zemininit.camur:
                    yenicolor = new Vector4(0.984f,0.655f,0.239f,0.0f);
                    break;
                case zemininit.kar:
                    yenicolor =  new Vector4(1.0f,1.0f,1.0f,0.0f);
                    break;

            }
        }
        
        
        // The vector is set on the shared material, so every renderer using that material gets the
        // same tint.
        _mat.SetVector("_horizonColor", yenicolor);
    }

    
}
