/*
 * Checks the HUD's order queue. MessageBrain.PlaceNewOrder takes a text and a type, and types 1 to
 * 5 show GemCount, GoldCount, Vitals, MessageBox and EnemyName, each hiding after its own time.
 * Shown reads which panels are fully visible. The tests step frames to see the queue's order, its
 * live counts, its timers across scenes and the cursor lock.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : GameTest
{
    static List<string> Shown()
    {
        List<string> shown = new List<string>();
        foreach (string panel in new[] { "Vitals", "GemCount", "GoldCount", "MessageBox" })
        {
            // Only an alpha of exactly 1 counts, so a panel part way through a fade is treated as
            // hidden.
            if (Find(panel).GetComponent<CanvasGroup>().alpha == 1)
            {
                shown.Add(panel);
            }
        }
        if (Find("EnemyName").GetComponent<Text>().enabled)
        {
            shown.Add("EnemyName");
        }
        // Panels come back in a fixed order, which the joined strings in the ordering test depend
        // on.
        return shown;
    }

    [Fact]
    public void HudShowsOrdersLiveHidesThemAndEscapeFreesTheCursor()
    {
        NewGame();
        MotherBrain.Gems = 2;
        MessageBrain.PlaceNewOrder("2", 1);
        MessageBrain.PlaceNewOrder("Hello", 4);
        Host.Frames(2);
        Assert.Equal("Hello", TextOf("MessageBox", "Text"));
        Assert.Equal("2", TextOf("GemCount", "Text"));
        MotherBrain.Gems = 3;
        // The gem text follows MotherBrain.Gems a frame later, not the text placed with the order.
        Host.Frame();
        Assert.Equal("3", TextOf("GemCount", "Text"));
        // 4.1 s is past both the 3 s gem timer and the 4 s message timer.
        Host.Run(4.1f);
        Assert.DoesNotContain("GemCount", Shown());
        Assert.DoesNotContain("MessageBox", Shown());

        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Host.ReleaseKey(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Host.SetMouseButton(0, true);
        Host.Frame();
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void OrdersShowOneAFrameUrgentNewestFirstThenGemAndGoldInArrival()
    {
        NewGame();
        foreach (string panel in new[] { "GemCount", "GoldCount", "MessageBox" })
        {
            Find(panel).GetComponent<CanvasGroup>().alpha = 0;
        }
        Find("EnemyName").GetComponent<Text>().enabled = false;
        MessageBrain.PlaceNewOrder("", 2);
        MessageBrain.PlaceNewOrder("", 1);
        MessageBrain.PlaceNewOrder("", 3);
        MessageBrain.PlaceNewOrder("Hi", 4);
        MessageBrain.PlaceNewOrder("Foe", 5);

        List<string> order = new List<string>();
        for (int i = 0; i < 5; i++)
        {
            Host.Frame();
            order.Add(string.Join(" ", Shown()));
        }
        // One panel appears per frame: types 5, 4 and 3 show newest first, then gold (type 2)
        // before gem (type 1), in the order they were placed.
        Assert.Equal(new[]
        {
            "EnemyName",
            "MessageBox EnemyName",
            "Vitals MessageBox EnemyName",
            "Vitals GoldCount MessageBox EnemyName",
            "Vitals GemCount GoldCount MessageBox EnemyName",
        }, order);
    }

    [Theory]
    [InlineData(1, "GemCount", 3f)]
    [InlineData(2, "GoldCount", 3f)]
    [InlineData(3, "Vitals", 4f)]
    [InlineData(4, "MessageBox", 4f)]
    [InlineData(5, "EnemyName", 1.5f)]
    public void PanelHidesAfterItsTime(int type, string panel, float seconds)
    {
        NewGame();
        MessageBrain.PlaceNewOrder("x", type);
        Host.Frame();
        // The panel is checked 0.1 s before and 0.1 s after its time.
        Host.Run(seconds - 0.1f);
        Assert.Contains(panel, Shown());
        Host.Run(0.2f);
        Assert.DoesNotContain(panel, Shown());
    }

    [Theory]
    [InlineData("WorldMap", "3")]
    [InlineData("GameOver", "")]
    public void TimersFreezeOnTheWorldMap(string scene, string gemsBack)
    {
        NewGame();
        Host.RegisterScene(scene, () => Program.BuildHud());
        MotherBrain.Gems = 3;
        MessageBrain.PlaceNewOrder("3", 1);
        Host.Frame();
        Host.LoadScene(scene);
        Host.Run(5);
        Host.LoadScene("GreyOne");
        Host.Frame();
        // After 5 s on WorldMap, beyond the 3 s gem timer, the count is still shown on return,
        // while after GameOver the gem text comes back empty.
        Assert.Equal(gemsBack, TextOf("GemCount", "Text"));
    }

    [Fact]
    public void OrdersPlacedOnTheWorldMapWaitForTheNextLevel()
    {
        // The title is set up without starting a game, and GreyOne holds only the HUD.
        Title(() => Program.BuildHud());
        Host.RegisterScene("WorldMap", () => { });
        Host.LoadScene("WorldMap");
        MotherBrain.Gems = 3;
        MessageBrain.PlaceNewOrder("3", 1);
        Host.Frame();
        Host.LoadScene("GreyOne");
        MessageBrain.PlaceNewOrder("Hello", 4);
        Host.Frames(2);
        // The gem order placed on WorldMap, which has no HUD, shows once GreyOne loads, alongside
        // the message placed there.
        Assert.Equal("Hello", TextOf("MessageBox", "Text"));
        Assert.Equal("3", TextOf("GemCount", "Text"));
    }

    [Fact]
    public void GemAndGoldPickupsCountRememberAndShow()
    {
        Vector3 at = new Vector3(2, 0, 2);
        NewGame(0, () =>
        {
            Level();
            GameObject made = new GameObject("Gem");
            made.transform.position = at;
            made.AddComponent<Gem>();
            made.AddComponent<SphereCollider>().isTrigger = true;
            made.AddComponent<MeshRenderer>();
            Child(made, "Sparkle").AddComponent<ParticleSystem>();
        });
        GameObject gold = Object.Instantiate(SafeWorld.GoldPrefab());
        Host.Frame();
        Enter(Find("Gem"), Find("Player"));
        Enter(gold.transform.GetChild(0).gameObject, Find("Player"));
        Host.Frames(2);

        Assert.Equal(1, MotherBrain.Gems);
        Assert.Equal(1, MotherBrain.Money);
        // Together the two pickups leave Mastery at 3.
        Assert.Equal(3, MotherBrain.Mastery);
        Assert.Equal("1", TextOf("GemCount", "Text"));
        Assert.Equal("1", TextOf("GoldCount", "Text"));
        Assert.Contains(at.GetHashCode(), MotherBrain.CollectedGems);

        // Reloading rebuilds the gem at the same position, whose hash is in CollectedGems, and it
        // does not appear.
        Host.LoadScene("GreyOne");
        Host.Frame();
        Assert.Null(Find("Gem"));
    }
}
