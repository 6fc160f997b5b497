/*
 * Holds coin and theme-unlock state in static fields, and SaveGameSettings writes both to
 * PlayerPrefs under keys named like the fields.
 */
using UnityEngine;

public class Game
{
    public static bool isReadyForAppStore = true;
    public static int isAllThemeUnlocked;
    public static int noOfCoinsLeft;

    public static void SaveGameSettings()
    {
        PlayerPrefs.SetInt("isAllThemeUnlocked", isAllThemeUnlocked);
        PlayerPrefs.SetInt("noOfCoinsLeft", noOfCoinsLeft);
    }
}
