/*
 * Writes the running game (MotherBrain) into save slot MotherBrain.SaveFileNo, under
 * Application.persistentDataPath, with BinaryFormatter as ObjectCopier serializes.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class Saving
{
    /// <summary>
    /// Slot 2 gives save2.dat under persistentDataPath. Loading.GetSaveFile reads through this same
    /// method, so a slot written here is found there.
    /// </summary>
    public static string SlotPath(int slot)
    {
        return Path.Combine(Application.persistentDataPath, "save" + slot + ".dat");
    }

    public static void SaveGame()
    {
        // The lists are assigned by reference, so Serialize writes MotherBrain's collections as
        // they stand when it runs.
        SaveFile save = new SaveFile();
        save.saveName = MotherBrain.SaveFileName;
        save.party = MotherBrain.Party;
        save.mastery = MotherBrain.Mastery;
        save.equipIndex = MotherBrain.EquipIndex;
        save.playerPositionX = MotherBrain.PlayerPosition.x;
        save.playerPositionY = MotherBrain.PlayerPosition.y;
        save.playerPositionZ = MotherBrain.PlayerPosition.z;
        save.playerLocation = MotherBrain.PlayerLocation;
        save.storeLocation = MotherBrain.StoreLocation;
        save.storeInventory = MotherBrain.StoreInventory;
        save.cameraFOV = MotherBrain.CameraFOV;
        save.gems = MotherBrain.Gems;
        save.money = MotherBrain.Money;
        save.equipInventory = MotherBrain.EquipInventory;
        save.chestMemory = MotherBrain.ChestMemory;
        save.collectedGems = MotherBrain.CollectedGems;
        save.defeatedEnemies = MotherBrain.DefeatedEnemies;
        save.defeatedBosses = MotherBrain.DefeatedBosses;
        save.openedChests = MotherBrain.OpenedChests;
        save.metPeople = MotherBrain.MetPeople;
        save.collectedScrolls = MotherBrain.CollectedScrolls;
        save.lookSensitivity = MotherBrain.LookSensitivity;
        save.invertHorizontalCam = MotherBrain.InvertHorizontalCam;
        save.invertVerticalCam = MotherBrain.InvertVerticalCam;
        save.displayDmgNumbers = MotherBrain.DisplayDmgNumbers;

        // This does nothing when the folder exists and creates it on a first save, so File.Create
        // does not fail on a missing directory.
        Directory.CreateDirectory(Application.persistentDataPath);
        IFormatter formatter = new BinaryFormatter();
        // File.Create truncates any earlier save in the slot before anything is written.
        using (Stream stream = File.Create(SlotPath(MotherBrain.SaveFileNo)))
        {
            // Every object reachable from save must be serializable. If one is not, Serialize
            // throws and the slot is left empty or partly written.
            formatter.Serialize(stream, save);
        }
        Debug.Log("Saved " + MotherBrain.SaveFileName + " to slot " + MotherBrain.SaveFileNo);
    }
}
