using UnityEngine;

/// <summary>
/// While r is true, Loading keeps the home panel hidden and the level list shown.
/// </summary>
public class Controlmanager : MonoBehaviour
{
    public static bool r;
}
