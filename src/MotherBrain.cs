/*
 * Holds the game's shared state as static properties, so any script reads and writes it without a
 * reference and it outlives scene changes. Initialize puts every collection in place and sets
 * default settings. Until some code assigns them, the reference-typed properties stay null, as
 * static fields do in C#, so callers depend on Initialize or the new-game setup running first.
 */
using System.Collections.Generic;
using UnityEngine;

public class MotherBrain
{
    public static int SaveFileNo { get; set; }
    public static string SaveFileName { get; set; }
    public static List<SafeEntity> Party { get; set; }
    public static int Mastery { get; set; }
    public static int EquipIndex { get; set; }
    public static Vector3 PlayerPosition { get; set; }
    public static Quaternion PlayerRotation { get; set; }
    public static string PlayerLocation { get; set; }
    public static int StoreLocation { get; set; }
    public static List<SafeWeapon> StoreInventory { get; set; }
    public static string LastEnemy { get; set; }
    public static bool SaveFlag { get; set; }
    public static float CameraFOV { get; set; }
    public static int Gems { get; set; }
    public static int Money { get; set; }
    public static List<SafeWeapon> EquipInventory { get; set; }
    public static List<RestoreChest> ChestMemory { get; set; }
    public static List<int> CollectedGems { get; set; }
    public static List<int> DefeatedEnemies { get; set; }
    public static List<int> DefeatedBosses { get; set; }
    public static List<int> OpenedChests { get; set; }
    public static List<string> MetPeople { get; set; }
    public static List<int> CollectedScrolls { get; set; }
    public static bool Paused { get; set; }
    public static int LookSensitivity { get; set; }
    public static bool InvertHorizontalCam { get; set; }
    public static bool InvertVerticalCam { get; set; }
    public static bool DisplayDmgNumbers { get; set; }

    /// <summary>
    /// Gives a blank save state with empty lists, zeroed counters, the starting location and
    /// default camera and control settings. LastEnemy and SaveFlag are not assigned here and keep
    /// whatever they held.
    /// </summary>
    public static void Initialize()
    {
        SaveFileNo = 0;
        SaveFileName = "blank";
        Party = new List<SafeEntity>();
        Mastery = 0;
        EquipIndex = 0;
        PlayerPosition = Vector3.zero;
        // Euler angles of zero give the identity rotation.
        PlayerRotation = Quaternion.Euler(Vector3.zero);
        PlayerLocation = "GreyOne";
        Debug.Log("Set PL to " + PlayerLocation);
        StoreLocation = 1;
        StoreInventory = new List<SafeWeapon>();
        // The camera field of view starts at 28 and look sensitivity at 50, with both camera axes
        // uninverted and damage numbers off.
        CameraFOV = 28.0f;
        Gems = 0;
        Money = 0;
        EquipInventory = new List<SafeWeapon>();
        ChestMemory = new List<RestoreChest>();
        CollectedGems = new List<int>();
        DefeatedEnemies = new List<int>();
        DefeatedBosses = new List<int>();
        OpenedChests = new List<int>();
        MetPeople = new List<string>();
        CollectedScrolls = new List<int>();
        Paused = false;
        LookSensitivity = 50;
        InvertHorizontalCam = false;
        InvertVerticalCam = false;
        DisplayDmgNumbers = false;
    }
}
