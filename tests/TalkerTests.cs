/*
 * Covers a talker's dialogue: lines shown one at a time while movement is held, typing that
 * ignores Submit until a line is complete, choosing a conversation by the lead's level, and a
 * scene talker that starts by itself, then saves and loads a scene. BuildTalker makes a Sage with
 * a trigger collider, and TalkTo passes a frame, walks the player in and taps Submit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TalkerTests : GameTest
{
    const string Box = "Dialogue-Box(Clone)";

    static string Message => TextOf(Box, "Message");

    /// <summary>
    /// lv is the level the conversation needs, and the lines are shown in the given order.
    /// </summary>
    static ConversationInfo Talk(int lv, params string[] lines) => new ConversationInfo(lines.ToList(), lv);

    static Talker BuildTalker(params ConversationInfo[] talks)
    {
        GameObject talker = new GameObject("Sage");
        talker.AddComponent<BoxCollider>().isTrigger = true;
        Talker talk = talker.AddComponent<Talker>();
        talk.nameLabel = "Sage";
        talk.conversations = talks.ToList();
        return talk;
    }

    static void TalkTo(Talker talker)
    {
        Host.Frame();
        Enter(talker.gameObject, Find("Player"));
        Host.Tap("Submit");
    }

    [Fact]
    public void SubmitNearATalkerShowsItsLinesOneByOneAndGivesMovementBack()
    {
        NewGame();
        GameObject player = Find("Player");
        TalkTo(BuildTalker(Talk(1, "Hello there.", "Farewell.")));
        Assert.Equal("Sage", TextOf(Box, "Name/Label"));
        // Half a second is enough for "Hello there." to be fully typed.
        Host.Run(0.5f);
        Assert.Equal("Hello there.", Message);

        Host.SetAxis("Vertical", 1);
        Vector3 start = player.transform.position;
        Host.Tap("Submit");
        Host.Run(0.5f);
        Assert.Equal("Farewell.", Message);
        // Vertical is held, yet the player stays put while the box is open.
        Assert.Equal(start, player.transform.position);

        // Submit on the last line removes the box at once, and within five frames the held axis
        // moves the player.
        Host.Tap("Submit");
        Assert.Null(Find(Box));
        Host.Frames(5);
        Assert.True(player.transform.position.z > start.z);
    }

    [Fact]
    public void ConfirmDoesNothingUntilTheLineIsTyped()
    {
        NewGame();
        TalkTo(BuildTalker(Talk(1, "A rather long first line.", "Second.")));
        Host.Run(0.2f);
        string typed = Message;
        // After 0.2 s only part of the 25-character line is typed, between 1 and 24 characters.
        Assert.InRange(typed.Length, 1, 24);
        Assert.StartsWith(typed, "A rather long first line.");

        GameObject box = Find(Box);
        // This Submit lands mid-line and is expected to do nothing: the box survives (Unity's bool
        // check is false for a destroyed object), and the line finishes typing.
        Host.Tap("Submit");
        Host.Run(1);
        Assert.True(box);
        Assert.Equal("A rather long first line.", Message);
        Host.Tap("Submit");
        Host.Run(0.5f);
        Assert.Equal("Second.", Message);
    }

    [Theory]
    [InlineData(1, "Two")]
    [InlineData(5, "Five")]
    public void TheTalkIsTheLastWhoseLevelTheLeadHasReached(int lv, string line)
    {
        NewGame();
        MotherBrain.Party[0].SetLv(lv);
        // With thresholds 2, 5 and 9, level 1 reaches none yet gets the first talk, and level 5
        // reaches 2 and 5 and gets "Five".
        TalkTo(BuildTalker(Talk(2, "Two"), Talk(5, "Five"), Talk(9, "Nine")));
        Host.Run(0.5f);
        Assert.Equal(line, Message);
    }

    [Fact]
    public void ASceneTalkerStartsByItselfThenSavesAndLoadsItsScene()
    {
        Host.RegisterScene("EvilOne", () => Level());
        NewGame();
        Talker talker = BuildTalker(Talk(1, "Long ago."));
        // scene makes the talker start without a Submit, and goTo 6 is expected to lead to
        // EvilOne.
        talker.scene = true;
        talker.goTo = 6;
        // Nothing shows by 1.9 s, and the line is there by 2.7 s.
        Host.Run(1.9f);
        Assert.Null(Find(Box));
        Host.Run(0.8f);
        Assert.Equal("Long ago.", Message);

        // Submit on the last line loads EvilOne, records it as PlayerLocation and writes it to
        // save slot 0.
        Host.Tap("Submit");
        Assert.Equal("EvilOne", SceneManager.GetActiveScene().name);
        Assert.Equal("EvilOne", MotherBrain.PlayerLocation);
        Assert.Equal("EvilOne", Loading.GetSaveFile(0).playerLocation);
    }
}
