/*
 * Switches a light between presets by setting its color and rotation, and swaps a shared texture
 * by index. Each preset also hides minisoldisab when one is assigned. rend and layt are fetched
 * from this object in Start, so the public methods rely on Start having run.
 */
using UnityEngine;

public class gunes : MonoBehaviour
{
    public Renderer rend;
    public Texture[] yenitexture;

    public GameObject minisoldisab;

    Light layt;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        layt = GetComponent<Light>();
    }

    public void rendupdate(int kod)
    {
        // Writing to sharedMaterial changes the texture for every renderer using that material;
        // kod must be a valid index into yenitexture.
        rend.sharedMaterial.mainTexture = yenitexture[kod];
    }

    public void matemisik()
    {
        layt.color = RGBColor(255, 113, 36);
        // The presets differ only in x angle, 33, 50 or 75, with y 48 and z 25.
        transform.eulerAngles = new Vector3(33f,48f,25f);

        if (minisoldisab != null)
        {
            minisoldisab.SetActive(false);
        }
    }

    public void guzelisik()
    {
        layt.color = RGBColor(255, 233, 174);
        transform.eulerAngles = new Vector3(50f,48f,25f);

        if (minisoldisab != null)
        {
            minisoldisab.SetActive(false);
        }
    }

    public void moradikisik()
    {
        layt.color = RGBColor(255, 233, 174);
        transform.eulerAngles = new Vector3(75f,48f,25f);

        if (minisoldisab != null)
        {
            minisoldisab.SetActive(false);
        }
    }

    public void geceisik()
    {
        // A black color makes this light emit nothing.
        layt.color = RGBColor(0, 0, 0);
        transform.eulerAngles = new Vector3(50f,48f,25f);

        if (minisoldisab != null)
        {
            minisoldisab.SetActive(false);
        }
    }

    /// <summary>
    /// Takes 0 to 255 channels, clamps only the top and divides by 255, so (255, 113, 36) becomes
    /// about (1, 0.44, 0.14); values below zero pass through.
    /// </summary>
    Color RGBColor(float r, float g, float b)
    {
        // truncate to 255
        if (r > 255f)
            r = 255f;
        // truncate to 255
        if (g > 255f)
            g = 255f;
        // truncate to 255
        if (b > 255f)
            b = 255f;

        r = r / 255f;
        g = g / 255f;
        b = b / 255f;

        return new Color(r, g, b);
    }
}
