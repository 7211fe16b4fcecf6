/*
 * Declares the fields of a MonoBehaviour: links to a dokunmatikekran, a Canvas and a bolumseckont,
 * per-item prices and buy flags, and Text, Button, GameObject, Animator and Image references.
 */
using UnityEngine;
using UnityEngine.UI;

public class dondur : MonoBehaviour {

    public dokunmatikekran dokunekran;
    public Canvas sliderci;
    public bolumseckont annen;
    public int cl;
    /// <summary>
    /// smooth starts at 1 unless the Inspector sets another value.
    /// </summary>
    public float smooth =1f;
    private Quaternion targetRotation;
    private float durdurucu;
    private float siklikci;
    int ceppara;
    public int hesap;
    public Text cepparalist;
    public Text hesaplist;
    private int preok;
    private bool premiz;
    private bool prekalk;
    private bool precan;
    public int rotatordilim;
    private int exdilim;
    private string okbuy;
    private string okdef;
    private bool mizrakbuy;
    private bool kalkanbuy;
    private bool serbetbuy;
    public Text oktxt;
    public Text miztxt;
    public Text kalktxt;
    public Text cantxt;
    public Text oldisim, vendorisim;
    public Text vendorfiyat;
    public Text olddetay, vendordetay;
    private int okprice, mizprice, kalkprice, canprice;
    public Text okpricetxt, mizpricetxt, kalkpricetxt, canpricetxt;
    public Button devametbut, cancelokbut, cancelmizbut, cancelkalkbut, cancelcanbut;
    public GameObject miniok, minimiz, minikalk, minican;
    /// <summary>
    /// These Image fields and blackim are private and not marked for serialization, so Unity leaves
    /// them null until code assigns them.
    /// </summary>
    Image miniokim, minimizim, minikalkim, minicanim;

    public Animator oldAnim, venAnim;
    public Animator olddeta, vendeta;
    public Animator clickbuy, clicknext, clickback;
    public GameObject blacker;
    Image blackim;
    

}
