/*
 * Round-trips the MotherBrain state through a save slot. The test fills each saved field with
 * distinct values, saves, and loads the slot back, and Check compares each SaveFile field with
 * what was set. chestPlace and chestTurn are shared, so the restored chest is compared against the
 * very values that were stored.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    static readonly Vector3 chestPlace = new Vector3(4, 0, -2);
    static readonly Quaternion chestTurn = Quaternion.Euler(0, 90, 0);

    static void Check(SaveFile file)
    {
        // saveName comes back as the string "3" from SaveFileName, not the slot number 2.
        Assert.Equal("3", file.saveName);
        // Exactly one party member is expected: entity 3 comes back as Compsognathus, with the 5
        // HP and the Honey Axe set on it.
        SafeEntity hero = Assert.Single(file.party);
        Assert.Equal(("Compsognathus", 5, "Honey Axe"), (hero.GetSafeName(), hero.GetHP(), hero.CopyHandOne().GetSafeName()));
        Assert.Equal((9, 1, 3, 40f), (file.mastery, file.equipIndex, file.storeLocation, file.cameraFOV));
        Assert.Equal((1.5f, 2f, -3f, "EvilTwo"), (file.playerPositionX, file.playerPositionY, file.playerPositionZ, file.playerLocation));
        // Inventories must come back in the order they were stored.
        Assert.Equal(new[] { "Shottor Sword", "Everbrand" }, file.storeInventory.Select(w => w.GetSafeName()));
        Assert.Equal((11, 222), (file.gems, file.money));
        Assert.Equal(new[] { "Claudian Rapier", "Honey Axe" }, file.equipInventory.Select(w => w.GetSafeName()));
        RestoreChest chest = Assert.Single(file.chestMemory);
        Assert.Equal((7, chestPlace, chestTurn), (chest.chestID, chest.position, chest.rotation));
        Assert.Equal(new[] { 101, 102 }, file.collectedGems);
        Assert.Equal(new[] { 201 }, file.defeatedEnemies);
        Assert.Equal(new[] { 6 }, file.defeatedBosses);
        Assert.Equal(new[] { 7 }, file.openedChests);
        Assert.Equal(new[] { "Tiller" }, file.metPeople);
        Assert.Equal(new[] { 4 }, file.collectedScrolls);
        Assert.Equal((73, true, true, true), (file.lookSensitivity, file.invertHorizontalCam, file.invertVerticalCam, file.displayDmgNumbers));
    }

    [Fact]
    public void SavedGameComesBackFieldForFieldAndContinuesIntoMotherBrain()
    {
        // Slot number 2 and name "3" differ, so loading by 2 and reading "3" back shows that the
        // number selects the file and the name is stored as data.
        MotherBrain.SaveFileNo = 2;
        MotherBrain.SaveFileName = "3";
        // Entity 3 is taken from Switchboard, and its HP and hand are then changed, so the saved
        // copy must carry those edits.
        SafeEntity hero = Switchboard.GetEntity(3);
        hero.SetHP(5);
        hero.SetHandOne(HoneyAxe.GetNewHoneyAxe());
        MotherBrain.Party.Add(hero);
        MotherBrain.Mastery = 9;
        MotherBrain.EquipIndex = 1;
        MotherBrain.PlayerPosition = new Vector3(1.5f, 2, -3);
        MotherBrain.PlayerLocation = "EvilTwo";
        MotherBrain.StoreLocation = 3;
        // These lists are replaced outright, while the collections below are only added to and so
        // must already exist on a fresh MotherBrain.
        MotherBrain.StoreInventory = new List<SafeWeapon> { ShottorSword.GetNewShottorSword(), Everbrand.GetNewEverbrand() };
        MotherBrain.CameraFOV = 40;
        MotherBrain.Gems = 11;
        MotherBrain.Money = 222;
        MotherBrain.EquipInventory = new List<SafeWeapon> { ClaudianRapier.GetNewClaudianRapier(), HoneyAxe.GetNewHoneyAxe() };
        MotherBrain.ChestMemory.Add(new RestoreChest(7, chestPlace, chestTurn));
        MotherBrain.CollectedGems = new List<int> { 101, 102 };
        MotherBrain.DefeatedEnemies.Add(201);
        MotherBrain.DefeatedBosses.Add(6);
        MotherBrain.OpenedChests.Add(7);
        MotherBrain.MetPeople.Add("Tiller");
        MotherBrain.CollectedScrolls.Add(4);
        MotherBrain.LookSensitivity = 73;
        MotherBrain.InvertHorizontalCam = MotherBrain.InvertVerticalCam = MotherBrain.DisplayDmgNumbers = true;

        // SaveGame writes the slot given by SaveFileNo, and GetSaveFile(2) reads it back.
        Saving.SaveGame();
        Check(Loading.GetSaveFile(2));
    }
}
