/*
 * Holds defense and offense values set in the Inspector; no behaviour.
 */
using UnityEngine;

public class enemystats : MonoBehaviour
{
   public float defense ;
   public float offense ;
}
