/*
 * Holds one Inspector-set value, str, with no behaviour of its own.
 */
using UnityEngine;

public class engelstats : MonoBehaviour
{
   public float str ;
}
