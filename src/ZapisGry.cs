/*
 * Serializable data holder with one float field, Akt, for Unity serialization.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZapisGry
{
    public float Akt;
}
