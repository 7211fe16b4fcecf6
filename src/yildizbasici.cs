/*
 * Shows one of four sprites on this object's Image, chosen by oyunkontrol.yildizbasar read once in
 * Start from the object tagged GameController. Values 0 to 3 pick sifir, bir, iki or uc, and any
 * other value leaves the sprite unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class yildizbasici : MonoBehaviour
{
   
 public Sprite sifir;
    public Sprite bir;
    public Sprite iki;
    public Sprite uc;
    int x;
    public oyunkontrol annen;
   
    
    void Start()
    {
        GameObject anne = GameObject.FindWithTag("GameController");
        annen = anne.GetComponent<oyunkontrol>();
        x = annen.yildizbasar;
        if (x == 0)
        {
            this.gameObject.GetComponent<Image>().sprite = sifir;
        }
        if (x == 1)
        {
            this.gameObject.GetComponent<Image>().sprite = bir;
        }
        if (x == 2)
        {
            this.gameObject.GetComponent<Image>().sprite = iki;
        }
        if (x == 3)
        {
            this.gameObject.GetComponent<Image>().sprite = uc;
        }
    }

    /// <summary>
    /// Reapplies the cached x without reading yildizbasar again. On first enable this runs before
    /// Start, so x is still 0 and sifir shows until Start sets the real sprite.
    /// </summary>
    private void OnEnable()
    {
        if (x == 0)
        {
            this.gameObject.GetComponent<Image>().sprite = sifir;
        }
        if (x == 1)
        {
            this.gameObject.GetComponent<Image>().sprite = bir;
        }
        if (x == 2)
        {
            this.gameObject.GetComponent<Image>().sprite = iki;
        }
        if (x == 3)
        {
            this.gameObject.GetComponent<Image>().sprite = uc;
        }
    }
}
