/*
 * Holds state as fields: public ints, int and bool arrays, bools and object references that the
 * Inspector or other components can set, plus private y, everplayed, okey and slidercanvas. All
 * the bools start false, everplayed and y by default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System.Xml.Serialization;
using System.Xml.Schema;

public class bolumseckont : MonoBehaviour {

    public GameObject[] hikayefabs;
    public int oktipi;
    int y;

    public int[] ananinki;
    public int[] babaninki;

    public bool[] hominki;

    public int maxlevel;
    public int toplamganimet;
    public int topkacan;
    public int topgocen;
    public int topyol;
    public int toplamskor;
    public int toplamsefer;
    public int tkiaokcu;
    public int tkiamiz;
    public int tkiasovalye;
    public int tkiaatli;
    public int tkiaeskiya;
    bool everplayed;
    bool okey = false;

    #region silahlar
    /// <summary>
    /// These three public bools are grouped in one region and all start false.
    /// </summary>
    public bool zirhlimi = false;
    public bool fulcanlimi = false;
    public bool mizraklimi = false;
    #endregion

    public sliderfader fantastik;
    public bool halive = false;
    public bool killhikaye = false;
    /// <summary>
    /// Private and without an initializer, so it stays null until this class assigns it.
    /// </summary>
    GameObject slidercanvas;
    public bool slideresc;
    public GameObject sliderintutu;
    public GameObject dukkanintutu;
}
