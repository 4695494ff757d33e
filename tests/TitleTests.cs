/*
 * Starts games from the title screen. The first test uses the built title and picks the empty
 * second slot. The second builds an alternate title by hand, wires its New Game button to
 * StartNewGame and checks the fixed starting loadout it gives. Both end in GreyOne and check the
 * party, inventory and location held in MotherBrain.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void NewGameFromTheSecondSlotSetsUpTheHeroAndLoadsGreyOne()
    {
        Title();
        // The first Submit leaves the press prompt and selects New Game, and the second opens the
        // slot list.
        Host.Tap("Submit");
        Assert.Equal("New Game", EventSystem.current.currentSelectedGameObject.name);
        Host.Tap("Submit");
        // An unused slot shows "New Save File" and a gold count of zero.
        Assert.Equal("New Save File", TextOf("Slot2", "Name"));
        Assert.Equal("0", TextOf("Slot2", "GoldCt"));
        SubmitOn(Find("Slot2"));

        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        // Slot2 gives SaveFileNo 1 but SaveFileName "2": the number counts from 0 and the name
        // from 1.
        Assert.Equal(1, MotherBrain.SaveFileNo);
        Assert.Equal("2", MotherBrain.SaveFileName);
        SafeEntity hero = MotherBrain.Party.Single();
        Assert.Equal("Claudian", hero.GetSafeName());
        Assert.Equal("Claudian Rapier", hero.CopyHandOne().GetSafeName());
        // The hero starts at full health: the max HP of the first stat, which is Strength.
        Assert.Equal(StatCalculator.CalculateMaxHP(hero.CopyEntStats()[0]), hero.GetHP());
        Assert.Equal("Claudian Rapier", MotherBrain.EquipInventory.Single().GetSafeName());
        Assert.Equal("GreyOne", MotherBrain.PlayerLocation);
        Assert.Equal(new Vector3(0, 1, 0), MotherBrain.PlayerPosition);
    }

    [Fact]
    public void AlternateTitleShowsItsButtonsAndStartsTheDebugGame()
    {
        // Progress is seeded first so the final check shows that the new game clears it; a null
        // CollectedScrolls also shows that a fresh list is made.
        MotherBrain.DefeatedBosses.Add(13);
        MotherBrain.Mastery = 9;
        MotherBrain.CollectedScrolls = null;
        Host.RegisterScene("GreyOne", () => Level());
        new GameObject("Boombox").AddComponent<AudioSource>().gameObject.AddComponent<Boombox>();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        NewGame title = new GameObject("Title").AddComponent<NewGame>();
        title.StartScene = "GreyOne";
        title.StartPosition = new Vector3(0, 1, 0);
        title.pressA = new GameObject("PressA");
        title.newGame = new GameObject("NewGameButton");
        title.newGame.AddComponent<EventTrigger>();
        // The button's Submit entry calls StartNewGame, which the second tap triggers while the
        // button is selected.
        Program.AddEntry(title.newGame, EventTriggerType.Submit, title.StartNewGame);
        title.loadGame = new GameObject("LoadGameButton");
        // Both buttons start hidden, and the first Submit is expected to hide PressA and show
        // them.
        title.newGame.SetActive(false);
        title.loadGame.SetActive(false);
        Host.Frame();

        Host.Tap("Submit");
        Assert.False(title.pressA.activeSelf);
        Assert.True(title.loadGame.activeSelf);
        Assert.Equal(title.newGame, EventSystem.current.currentSelectedGameObject);
        Host.Tap("Submit");

        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        // This start gives 1000 money, no gems, 15 weapons and one hero named "Name" holding a
        // Warsword Mailbreaker at full HP.
        Assert.Equal((1000, 0, 15), (MotherBrain.Money, MotherBrain.Gems, MotherBrain.EquipInventory.Count));
        SafeEntity hero = MotherBrain.Party.Single();
        Assert.Equal(("Name", "Warsword Mailbreaker"), (hero.GetSafeName(), hero.CopyHandOne().GetSafeName()));
        Assert.Equal(StatCalculator.CalculateMaxHP(hero.CopyEntStats()[0]), hero.GetHP());
        Assert.Equal(("GreyOne", new Vector3(0, 1, 0)), (MotherBrain.PlayerLocation, MotherBrain.PlayerPosition));
        Assert.Equal((0, 0, 0), (MotherBrain.DefeatedBosses.Count, MotherBrain.Mastery, MotherBrain.CollectedScrolls.Count));
    }
}
