/*
 * Static values shared by all scripts: two negative z speeds used for movement, and shared flags.
 */
using UnityEngine;


public class ct{

    public static float dur=-17;
    public static float kos=-19;
    public static bool fromgame; // 'oyun sahnesindenmi
    public static bool eng= true;
    public static bool appon;
    public static int ch;
    public static bool hasGameEnd=false;
    public static bool beltTop=true;

}
