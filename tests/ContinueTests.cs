/*
 * Plays a save-and-quit round trip through the title screen. A game in the second slot has its
 * gems, money, inventory, defeated enemies, camera options and position changed, is saved from the
 * pause menu, and must come back unchanged when that slot is continued. On the way it checks three
 * things: quitting leaves one Boombox, zero money and normal time scale; Cancel closes either slot
 * panel; and an empty slot starts nothing. A second test checks that the title's Cancel button
 * acts only while a slot panel is open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class ContinueTests : GameTest
{
    static void Choose(string name) => SubmitOn(Find(name));

    /// <summary>
    /// The Continue and New Game panels must list the same three slots, with only the second
    /// holding the saved name and counts; the parent check tells which panel the slots were built
    /// under.
    /// </summary>
    static void AssertSlots(string panel)
    {
        Assert.Equal(panel, Find("Slot2").transform.parent.name);
        Assert.Equal(new[] { "New Save File", "Save 2", "New Save File" }, new[] { "Slot1", "Slot2", "Slot3" }.Select(s => TextOf(s, "Name")));
        Assert.Equal(("7", "345"), (TextOf("Slot2", "GemCt"), TextOf("Slot2", "GoldCt")));
    }

    [Fact]
    public void SaveAndQuitFromTheSecondSlotIsContinuedFromTheTitle()
    {
        // Starting in slot index 1 is why the continued game reports SaveFileNo 1 and save name
        // "2".
        NewGame(1, () => { Level(); new GameObject("PauseMenu").AddComponent<PauseMenu>(); });
        MotherBrain.Gems = 7;
        MotherBrain.Money = 345;
        MotherBrain.EquipInventory.Add(HoneyAxe.GetNewHoneyAxe());
        MotherBrain.DefeatedEnemies.Add(new Vector3(3, 0, 3).GetHashCode());
        MotherBrain.LookSensitivity = 80;
        MotherBrain.InvertVerticalCam = MotherBrain.DisplayDmgNumbers = true;
        MotherBrain.PlayerPosition = new Vector3(2, 1, 5);

        Host.Tap("Menu");
        Choose("SaveQuitButton");
        Assert.Equal("_start", SceneManager.GetActiveScene().name);
        Assert.Single(Object.FindObjectsOfType<Boombox>());
        Assert.Equal(0, MotherBrain.Money);
        Assert.Equal(1, Time.timeScale);

        Choose("Continue");
        AssertSlots("LoadingPanel");
        Host.Tap("Cancel");
        Assert.Equal("Continue", EventSystem.current.currentSelectedGameObject.name);
        Assert.Null(Find("LoadingPanel"));
        Choose("New Game");
        AssertSlots("SaveSelectPanel");
        Host.Tap("Cancel");
        Assert.Null(Find("SaveSelectPanel"));
        Choose("Continue");
        Choose("Slot1");
        Assert.Equal("_start", SceneManager.GetActiveScene().name);
        Choose("Slot2");

        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Assert.Equal((1, "2", 7, 345), (MotherBrain.SaveFileNo, MotherBrain.SaveFileName, MotherBrain.Gems, MotherBrain.Money));
        Assert.Equal("Claudian", MotherBrain.Party.Single().GetSafeName());
        Assert.Equal(new[] { "Claudian Rapier", "Honey Axe" }, MotherBrain.EquipInventory.Select(w => w.GetSafeName()));
        Assert.Equal(new[] { new Vector3(3, 0, 3).GetHashCode() }, MotherBrain.DefeatedEnemies);
        Assert.Equal((80, false, true, true), (MotherBrain.LookSensitivity, MotherBrain.InvertHorizontalCam, MotherBrain.InvertVerticalCam, MotherBrain.DisplayDmgNumbers));
        Assert.Equal(new Vector3(2, 1, 5), Find("Player").transform.position);
        AssertNear(Vector3.forward, Find("Player").transform.forward, 0.01f);
    }

    [Fact]
    public void CancelActsOnlyFromASlotPanel()
    {
        TitleScreen title = Title();
        title.CancelButton();
        Host.Frame();
        Assert.NotNull(Find("PressA"));
        Assert.Null(Find("ChoicePanel"));
        Host.Tap("Submit");
        title.CancelButton();
        Host.Frame();
        Assert.Equal("New Game", EventSystem.current.currentSelectedGameObject.name);
    }
}
