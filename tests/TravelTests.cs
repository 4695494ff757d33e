/*
 * Tests travel within a level: fountains that need gold and warp after a countdown, a portal gem
 * or gold-free fountain that warps without saving, world portals with a label on the canvas, and a
 * journal that shows its scroll once. Stay stands in for physics by sending OnTriggerStay each
 * frame, so the countdowns are measured in frames at 60 a second. Scenes a warp loads are
 * registered with the host before NewGame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TravelTests : GameTest
{
    /// <summary>
    /// gold is the amount needed, and destination is the scene loaded, with the player placed at
    /// (5, 1, 5).
    /// </summary>
    static void MakeFountain(int gold, string destination, bool portalGem = false)
    {
        GameObject fountain = new GameObject("Fountain");
        fountain.AddComponent<BoxCollider>().isTrigger = true;
        fountain.AddComponent<AudioSource>();
        Fountain f = fountain.AddComponent<Fountain>();
        f.requiredGold = gold;
        f.destinationScene = destination;
        f.destinationPosition = new Vector3(5, 1, 5);
        f.portalGem = portalGem;
        f.warpSound = (AudioClip)Resources.Load("Sounds/Cancel");
    }

    // The player stands in the trigger: physics sends OnTriggerStay each frame.
    static void Stay(string trigger, float seconds)
    {
        GameObject inside = Find(trigger);
        Collider player = Find("Player").GetComponent<Collider>();
        // seconds × 60 frames, one message each: 3.1 s runs 186 frames and 0.5 s runs 30.
        for (int i = 0; i < seconds * 60; i++)
        {
            Host.Send(inside, "OnTriggerStay", player);
            Host.Frame();
        }
    }

    [Fact]
    public void FountainWithEnoughGoldWhitesOutClearsMemoryRollsTheStoreSavesAndWarps()
    {
        Host.RegisterScene("EvilTwo", () => Level());
        NewGame(0, () => { Level(); MakeFountain(50, "EvilTwo"); });
        MotherBrain.Money = 80;
        MotherBrain.DefeatedEnemies.Add(7);
        MotherBrain.ChestMemory.Add(new RestoreChest(3, Vector3.zero, Quaternion.identity));
        GameObject player = Find("Player");
        Enter(Find("Fountain"), player);
        // Entering shows the gold the fountain needs on a label under the Canvas.
        Assert.Equal("NEED 50$", TextOf("Canvas", "Fountain-Gold(Clone)"));

        // After 3.1 s the avatar has turned white; holding Vertical for another 0.5 s does not
        // move the player, and the next 0.5 s ends in the warp.
        Stay("Fountain", 3.1f);
        Assert.Same(Resources.Load("Whiteout"), Find("Avatar").GetComponent<SkinnedMeshRenderer>().material);
        Vector3 whitedOut = player.transform.position;
        Host.SetAxis("Vertical", 1);
        Stay("Fountain", 0.5f);
        Assert.Equal(whitedOut, player.transform.position);
        Stay("Fountain", 0.5f);

        Assert.Equal("EvilTwo", SceneManager.GetActiveScene().name);
        // The warp resets defeated enemies and chest memory, moves the store to location 2 with a
        // new stock of three, and sets the destination position.
        Assert.Empty(MotherBrain.DefeatedEnemies);
        Assert.Empty(MotherBrain.ChestMemory);
        Assert.Equal(2, MotherBrain.StoreLocation);
        Assert.Equal(3, MotherBrain.StoreInventory.Count);
        Assert.Equal(new Vector3(5, 1, 5), MotherBrain.PlayerPosition);
        SaveFile save = Loading.GetSaveFile(0);
        Assert.Equal("EvilTwo", save.playerLocation);
        // The save in slot 0 still records 80 gold, so the fountain's 50 is not taken here.
        Assert.Equal(80, save.money);
    }

    [Fact]
    public void FountainWithoutEnoughGoldDoesNotCountDown()
    {
        NewGame(0, () => { Level(); MakeFountain(50, "EvilTwo"); });
        MotherBrain.Money = 49;
        // Even with instant set, 49 gold is one short of the 50 needed.
        Find("Fountain").GetComponent<Fountain>().instant = true;
        Enter(Find("Fountain"), Find("Player"));
        Stay("Fountain", 5f);
        GameObject player = Find("Player");
        // Control and gravity stay on, the scene stays GreyOne, no warp sound plays and the avatar
        // keeps its material.
        Assert.True(player.GetComponent<CharacterControl>().enabled && player.GetComponent<Rigidbody>().useGravity);

        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Assert.Equal(0, Find("Fountain").GetComponent<AudioSource>().playCount);
        Assert.NotSame(Resources.Load("Whiteout"), Find("Avatar").GetComponent<SkinnedMeshRenderer>().material);
    }

    [Theory]
    [InlineData(true, "EvilTwo")]
    [InlineData(false, "EvilOne")]
    public void PortalGemOrTheWayToEvilOneWarpsWithoutSaving(bool portalGem, string destination)
    {
        Host.RegisterScene(destination, () => Level());
        // The gem row needs 50 gold and warps to EvilTwo, while the other needs 0 and goes to
        // EvilOne; neither writes slot 0.
        NewGame(0, () => { Level(); MakeFountain(portalGem ? 50 : 0, destination, portalGem); });
        Enter(Find("Fountain"), Find("Player"));
        // 4.1 s of standing covers the countdown in both rows.
        Stay("Fountain", 4.1f);

        Assert.Equal(destination, SceneManager.GetActiveScene().name);
        Assert.Null(Loading.GetSaveFile(0));
    }

    static void MakePortal()
    {
        GameObject portal = new GameObject("Portal");
        portal.AddComponent<BoxCollider>().isTrigger = true;
        Child(portal, "burst");
        WorldPortal p = portal.AddComponent<WorldPortal>();
        // The destination label is placed on this canvas.
        p.canvas = Find("Canvas");
        p.destinationLabel = "The Third Evil";
        p.destinationScene = "EvilThree";
        p.destinationPosition = new Vector3(4, 1, 4);
    }

    [Fact]
    public void WorldPortalShowsItsLabelAndSubmitSavesAndTravels()
    {
        Host.RegisterScene("EvilThree", () => Level());
        NewGame(0, () => { Level(); MakePortal(); });
        Enter(Find("Portal"), Find("Player"));
        // Entering shows the destination label in the Small-Text clone, and Submit then saves and
        // travels.
        Assert.Equal("The Third Evil", TextOf("Canvas", "Small-Text(Clone)"));
        Host.Tap("Submit");

        Assert.Equal("EvilThree", SceneManager.GetActiveScene().name);
        Assert.Equal(new Vector3(4, 1, 4), MotherBrain.PlayerPosition);
        Assert.Equal("EvilThree", Loading.GetSaveFile(0).playerLocation);
    }

    [Fact]
    public void WorldPortalLeftBehindClearsItsLabelAndIgnoresSubmit()
    {
        NewGame(0, () => { Level(); MakePortal(); });
        Enter(Find("Portal"), Find("Player"));
        // OnTriggerExit is sent by hand, as leaving the trigger would send it.
        Host.Send(Find("Portal"), "OnTriggerExit", Find("Player").GetComponent<Collider>());
        // The label is emptied rather than removed, and the later Submit neither loads nor saves.
        Assert.Equal("", TextOf("Canvas", "Small-Text(Clone)"));
        Host.Tap("Submit");

        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Assert.Null(Loading.GetSaveFile(0));
    }

    [Fact]
    public void WorldPortalLabelFollowsThePortalAcrossTheCanvas()
    {
        NewGame(0, () => { Level(); MakePortal(); });
        // The label exists before the player comes near.
        RectTransform label = (RectTransform)Find("Canvas").transform.Find("Small-Text(Clone)");
        Vector2 ahead = label.anchoredPosition;
        Find("Portal").transform.position = new Vector3(2, 0, 0);
        Host.Frame();

        Rect canvas = ((RectTransform)Find("Canvas").transform).rect;
        Assert.True(canvas.Contains(ahead) && canvas.Contains(label.anchoredPosition));
        // Moving the portal to x = 2 shifts the label right, with both positions inside the canvas
        // rect.
        Assert.True(label.anchoredPosition.x > ahead.x);
    }

    [Fact]
    public void JournalShowsItsEntryHoldsThePlayerAndStaysReadOnReload()
    {
        NewGame(0, () =>
        {
            Level();
            GameObject templates = new GameObject("Templates");
            // The inactive holder keeps the scroll template from showing in the level.
            templates.SetActive(false);
            GameObject scroll = Child(templates, "Scroll");
            scroll.AddComponent<RectTransform>();
            Child(scroll, "Text").AddComponent<Text>();
            GameObject journal = new GameObject("Journal");
            journal.transform.position = new Vector3(3, 0, 3);
            journal.AddComponent<BoxCollider>().isTrigger = true;
            Journal j = journal.AddComponent<Journal>();
            // Set assigns the journal's scrollPrefab and journalEntry fields by name.
            Set(j, "scrollPrefab", scroll);
            Set(j, "journalEntry", "Day one.");
        });
        GameObject player = Find("Player");
        Enter(Find("Journal"), player);
        Assert.Equal("Day one.", TextOf("Scroll(Clone)", "Text"));
        // The journal's position hash is recorded as its collected id.
        Assert.Contains(new Vector3(3, 0, 3).GetHashCode(), MotherBrain.CollectedScrolls);
        Vector3 reading = player.transform.position;
        Host.SetAxis("Vertical", 1);
        Host.Frames(10);
        // The held Vertical axis does not move the player while the scroll is open.
        Assert.Equal(reading, player.transform.position);

        Host.Tap("Submit");
        // Submit closes the scroll and removes the journal, after which the player moves.
        Assert.Null(Find("Scroll(Clone)"));
        Assert.Null(Find("Journal"));
        Host.Frames(10);
        Assert.NotEqual(reading, player.transform.position);

        // After GreyOne is reloaded the journal is still absent, in line with its id in
        // CollectedScrolls.
        Host.LoadScene("GreyOne");
        Host.Frame();
        Assert.Null(Find("Journal"));
    }
}
