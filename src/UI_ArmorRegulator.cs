/*
 * Builds the armor summary panel from annen.armr, one entry per slot for head, shoulders, chest,
 * hands, feet and horse, each holding a tier. zirhhesapla turns those tiers into armor points,
 * swaps in each slot's tier icon and marks upgraded slots. protlevcalc adds annen.canmax to those
 * points, picks a shield sprite and label from the sum, and refreshes the gold and silver counters
 * on the way. Start looks up GameMaster and the popup by tag and does the first refresh; OnEnable
 * refreshes again on later activations. helpButton shows the help text through popscr.
 */
using UnityEngine;
using UnityEngine.UI;	//this allows Unity to reference UI elements
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using System.Security.Cryptography;

public class UI_ArmorRegulator : MonoBehaviour
{
/// <summary>
/// Overwritten in Start by the GameMaster found on the object tagged "GameController", so any value
/// set in the inspector is replaced.
/// </summary>
public GameMaster annen;
    public Text ArmorReport;
    public Image shield;
    public Sprite shieldweak;
    public Sprite shieldmeager;
    public Sprite shieldmoderate;
    public Sprite shieldgood;
    public Sprite shieldsuperior;

    public Image slothead;
    public Image slotshould;
    public Image slotchest;
    public Image slothands;
    public Image slotfeet;
    public Image slothorse;
    public Sprite hollowslot;

    public Image iconhead;
    public Image iconshould;
    public Image iconchest;
    public Image iconhands;
    public Image iconfeet;
    public Image iconhorse;
    /// <summary>
    /// Indexed as slot * 4 + tier for slots 0 to 5 and tiers 1 to 4, so horse tier 4 reads
    /// armors[24] and the array needs at least 25 entries; index 0 is not read here.
    /// </summary>
    public Sprite[] armors;
    /// <summary>
    /// Unity calls OnEnable before Start on first activation, when annen is still unset, so
    /// OnEnable only refreshes after Start sets this flag.
    /// </summary>
    private bool initialized=false;

	public Text gold;
	public Text silver;
public Sprite miniupgrade;
	public Image minihead;
	public Image minishould;
	public Image minichest;
	public Image minihands;
	public Image minifeet;
	public Image minihorse;

	private popscr popcu;
    void Start(){
        // Requires an object tagged "GameController" carrying GameMaster; FindWithTag returns null
        // otherwise and the next line throws.
        GameObject go = GameObject.FindWithTag("GameController");
        annen = go.GetComponent<GameMaster>();

        // Only a starting sprite; armorreportupdate replaces it at once through protlevcalc.
        shield.sprite = shieldweak;
        armorreportupdate();
		GameObject pop = GameObject.FindWithTag("popup");
		// The popup's Canvas is switched on only if it has one, but popscr is fetched either way
		// and helpButton depends on it.
		if (pop.GetComponent<Canvas> ()) {
			pop.GetComponent<Canvas> ().enabled=true;
		}
		popcu=pop.GetComponent<popscr> ();

        initialized=true;
    }
void OnEnable(){
    if(initialized){
        armorreportupdate();
    }
}
/// <summary>
/// zirhhesapla runs twice per refresh, here and inside protlevcalc; both runs read the same armr
/// values, so they give the same total and set the same sprites.
/// </summary>
private void armorreportupdate(){
    if(ct.eng){
        ArmorReport.text="Total Armor Points: "+zirhhesapla()+"\nTotal Life: "+annen.canmax+"\nProtection Level: "+protlevcalc();

    }else{

        ArmorReport.text="Toplam Zırh: "+zirhhesapla()+"\nToplam Can: "+annen.canmax+"\nSavunma Seviyesi: "+protlevcalc();

    }

}
private string protlevcalc(){

	// Kept here so the coin counters update on every report refresh.
	gold.text=string.Empty+annen.toplamganimet;
	silver.text=string.Empty+annen.silver;

string protlev="Meh";
// Example: head tier 2 (10) plus chest tier 4 (25) is 35; with canmax 100 the sum is 135, which
// falls in the 135 to 184 band and gives Moderate.
int pl=zirhhesapla();
pl+=annen.canmax;
// Bands: below 80 weak, 80 to 134 meager, 135 to 184 moderate, 185 to 259 very good, 260 and up
// fortress. Each band sets the shield sprite and returns English text when ct.eng is true, Turkish
// otherwise.
if(pl<80){
    shield.sprite=shieldweak;
    if(ct.eng){
    return "Weak";
}else{
    return "Zayıf";
}
}
if(pl<135 && pl>=80){
    shield.sprite=shieldmeager;
    if(ct.eng){
    return "Meager";
}else{
    return "Vasat";
}
}
if(pl<185 && pl>=135){
    shield.sprite=shieldmoderate;
    if(ct.eng){
    return "Moderate";
}else{
    return "Makul";
}
}
if(pl<260 && pl>=185){
    shield.sprite=shieldgood;
    if(ct.eng){
    return "Very Good";
}else{
    return "Çok İyi";
}
}
if(pl>=260){
    shield.sprite=shieldsuperior;
    if(ct.eng){
    return "Like a Fortress";
}else{
    return "Kale Gibi";
}
}
return protlev;
}
    /// <summary>
    /// Tiers 1 to 4 add 5, 10, 15 or 20 points in every slot except chest, which adds 10, 15, 20 or
    /// 25, so the largest total is 125. Any other value adds nothing and leaves that slot's icon
    /// alone, though any positive value still sets the mini marker.
    /// </summary>
    public int zirhhesapla(){
        int zirh=0;


	// Nothing here sets the mini marker back, so it stays after the tier returns to 0.
	if (annen.armr [0] > 0) {
		minihead.sprite = miniupgrade;
	}
        if(annen.armr[0]==1){zirh+=5;
            iconhead.sprite=armors[1];
            // The empty-slot frame becomes hollowslot once equipped and is not restored by this
            // method.
            slothead.sprite=hollowslot;
        }
        if(annen.armr[0]==2){zirh+=10;
            iconhead.sprite=armors[2];
            slothead.sprite=hollowslot;
        }
        if(annen.armr[0]==3){zirh+=15;
            iconhead.sprite=armors[3];
            slothead.sprite=hollowslot;
        }
        if(annen.armr[0]==4){zirh+=20;
            iconhead.sprite=armors[4];
            slothead.sprite=hollowslot;
        }

			if (annen.armr [1] > 0) {
				minishould.sprite = miniupgrade;
			}
        if(annen.armr[1]==1){zirh+=5;
            iconshould.sprite=armors[5];
            slotshould.sprite=hollowslot;
        }
        if(annen.armr[1]==2){zirh+=10;
            iconshould.sprite=armors[6];
            slotshould.sprite=hollowslot;
        }
        if(annen.armr[1]==3){zirh+=15;
            iconshould.sprite=armors[7];
            slotshould.sprite=hollowslot;
        }
        if(annen.armr[1]==4){zirh+=20;
            iconshould.sprite=armors[8];
            slotshould.sprite=hollowslot;
        }
			if (annen.armr [2] > 0) {
				minichest.sprite = miniupgrade;
			}
        // Chest tiers are worth 5 more points each than the other slots.
        if(annen.armr[2]==1){zirh+=10;
            iconchest.sprite=armors[9];
            slotchest.sprite=hollowslot;
        }
        if(annen.armr[2]==2){zirh+=15;
            iconchest.sprite=armors[10];
            slotchest.sprite=hollowslot;
        }
        if(annen.armr[2]==3){zirh+=20;
            iconchest.sprite=armors[11];
            slotchest.sprite=hollowslot;
        }
        if(annen.armr[2]==4){zirh+=25;
            iconchest.sprite=armors[12];
            slotchest.sprite=hollowslot;
        }
			if (annen.armr [3] > 0) {
				minihands.sprite = miniupgrade;
			}
        if(annen.armr[3]==1){zirh+=5;
            iconhands.sprite=armors[13];
            slothands.sprite=hollowslot;
        }
        if(annen.armr[3]==2){zirh+=10;
            iconhands.sprite=armors[14];
            slothands.sprite=hollowslot;
        }
        if(annen.armr[3]==3){zirh+=15;
            iconhands.sprite=armors[15];
            slothands.sprite=hollowslot;
        }
        if(annen.armr[3]==4){zirh+=20;
            iconhands.sprite=armors[16];
            slothands.sprite=hollowslot;
        }

			if (annen.armr [4] > 0) {
				minifeet.sprite = miniupgrade;
			}
        if(annen.armr[4]==1){zirh+=5;
            iconfeet.sprite=armors[17];
            slotfeet.sprite=hollowslot;
        }
        if(annen.armr[4]==2){zirh+=10;
            iconfeet.sprite=armors[18];
            slotfeet.sprite=hollowslot;
        }
        if(annen.armr[4]==3){zirh+=15;
            iconfeet.sprite=armors[19];
            slotfeet.sprite=hollowslot;
        }
        if(annen.armr[4]==4){zirh+=20;
            iconfeet.sprite=armors[20];
            slotfeet.sprite=hollowslot;
        }

			if (annen.armr [5] > 0) {
				minihorse.sprite = miniupgrade;
			}
        if(annen.armr[5]==1){zirh+=5;
            iconhorse.sprite=armors[21];
            slothorse.sprite=hollowslot;
        }
        if(annen.armr[5]==2){zirh+=10;
            iconhorse.sprite=armors[22];
            slothorse.sprite=hollowslot;
        }
        if(annen.armr[5]==3){zirh+=15;
            iconhorse.sprite=armors[23];
            slothorse.sprite=hollowslot;
        }
        if(annen.armr[5]==4){zirh+=20;
            iconhorse.sprite=armors[24];
            slothorse.sprite=hollowslot;
        }
        

        return zirh;
    }

/// <summary>
/// Chooses the English or Turkish help text by ct.eng and hands it to popcu, which Start has to
/// have set first.
/// </summary>
public void helpButton(){
string birincitext="Armor protects you against the damage caused by arrows and the damage received when crashing into enemies.\nA single arrow gives 5 points of damage\nCrashing into a spearman, 10 points...However,\nyour armor does not protect you against the damage caused from crashing into an obstacle.\nTo give yourself a better chance against obstancles\nTry buying a health raising book in the 'Advance' section";
string ikincitext="Zırh seni oklardan ve düşmana çarptığında aldığın hasardan korur.\nTek bir ok 5 puanlık hasar verirken\nmızraklı bir piyadeye bindirmek 10 puanlık hasar verir.Lakin,\nzırhın seni engellere çarptığında aldığın hasara karşı korumaz.\nEngellere karşı şansını biraz daha arttırmak istersen\n'Geliştir' bölümünden can arttıran bir kitap al.";
if(ct.eng){
popcu.activateHelp(birincitext);
}else{
popcu.activateHelp(ikincitext);
}
}
}
