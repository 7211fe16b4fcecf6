/*
 * Serializable data holder of totals, counters and fixed-length arrays, with no behaviour of its
 * own. The empty constructor leaves every counter at zero, every flag false and every array at its
 * declared size filled with default values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
class oyuncudata
{

    public int maxlevel;

    public int toplamganimet; // toplam eldeganimet
    public int silver; // toplam eldegaram
    public int medal;  // İlk bitiriş ödülü olan madalya.
    public int topkacan;
    public int topgocen;
    public int topyol;
    public int toplamskor;
    public int toplamsefer;
    public int kiaokcu;
    public int kiamiz;
    public int kiasovalye;
    public int kiaatli;
    public int kiaeskiya;

    public bool everplayed;

    public int[] armr = new int[6];
    public bool[] life = new bool[5];
    public int[] wpns = new int[15];
    public int[] sup = new int[6];
    public int[] belt = new int[5];


    // Lvl
    public int[] lys = new int[51];
    /// <summary>
    /// Like lys, each of these has 51 entries, so one index is valid across all of them; trsr has
    /// only 24.
    /// </summary>
    public int[] kgs = new int[51];
    public bool[] hom = new bool[51];
    public int[] hs = new int[51];
    public int[] tom = new int[51];
    public int[] trsr = new int[24];


    public int[] extras = new int[50];

    public  oyuncudata()
    {

    }
}
