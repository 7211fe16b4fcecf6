/*
 * Declares Inspector-assignable fields for a button: a canvas, five sprites, a text, a button, a
 * bolumseckont reference and an animator, plus private ints x and randor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bolumbutonkontrol : MonoBehaviour {
    public Canvas sliderci;
    public Sprite sifir;
    public Sprite bir;
    public Sprite iki;
    public Sprite uc;
    public Sprite dort;
    int x;
    public Text sayisi;
    public int sayi;
    public Button butonresmi;
    public bolumseckont annen;
    int randor;
    public Animator pulsor;
}
