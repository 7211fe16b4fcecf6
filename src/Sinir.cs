/*
 * Serializable bounds holding minimum and maximum x and z values.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Sinir {
    public float xMin, xMax, zMin, zMax;
}
