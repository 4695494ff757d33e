/*
 * Drives the two end scenes through to the title screen. Each test registers a scene built in
 * code, loads it, and advances time or frames. It then presses Submit and checks that build index
 * 0 is active and holds a TitleScreen. The game-over test only needs the title scene set up. The
 * congratulations test starts a new game first, so a hero exists for the level line.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EndScreenTests : GameTest
{
    [Fact]
    public void GameOverFadesInTheSelectedOkButtonAndOkGoesBackToTheTitle()
    {
        // Title registers and loads the title scene, which the final assertions expect to be build
        // index 0 after Submit.
        Title();
        Host.RegisterScene("GameOver", () =>
        {
            new GameObject("EventSystem").AddComponent<EventSystem>();
            GameObject canvas = Program.BuildHud();
            GameOv gameOver = Program.Child(canvas, "GameOv").AddComponent<GameOv>();
            Program.Child(gameOver.gameObject, "Text").AddComponent<Animator>();
            GameObject group = Program.Child(canvas, "Group");
            group.AddComponent<CanvasGroup>().alpha = 0;
            gameOver.okButton = Program.Child(group, "OK");
            gameOver.okButton.AddComponent<Selectable>().interactable = false;
            gameOver.okButton.AddComponent<EventTrigger>();
            Program.AddEntry(gameOver.okButton, EventTriggerType.Submit, gameOver.OkButtonSubmit);
        });
        Host.LoadScene("GameOver");
        // At 3.9 s the group is still fully transparent and the button inert, while one more
        // second brings alpha to 1, so the fade-in completes between 3.9 s and 4.9 s after load.
        Host.Run(3.9f);
        CanvasGroup fading = Find("Group").GetComponent<CanvasGroup>();
        Assert.Equal(0f, fading.alpha);
        Assert.False(Find("OK").GetComponent<Selectable>().interactable);

        Host.Run(1f);
        Assert.Equal(1f, fading.alpha);
        Assert.True(Find("OK").GetComponent<Selectable>().interactable);
        Assert.Same(Find("OK"), EventSystem.current.currentSelectedGameObject);
        Host.Tap("Submit");

        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Object.FindObjectOfType<TitleScreen>());
    }

    [Fact]
    public void CongratsShowsLevelAndMasteryAndDoneGoesBackToTheTitle()
    {
        NewGame();
        MotherBrain.Mastery = 12;
        Host.RegisterScene("Congrats", () =>
        {
            new GameObject("EventSystem").AddComponent<EventSystem>();
            GameObject canvas = Program.BuildHud();
            Congrats congrats = canvas.AddComponent<Congrats>();
            congrats.playerInfo = Program.Child(canvas, "Info").AddComponent<Text>();
            congrats.doneButton = Program.Child(canvas, "Done");
            congrats.doneButton.AddComponent<EventTrigger>();
            Program.AddEntry(congrats.doneButton, EventTriggerType.Submit, congrats.Done);
        });
        SceneManager.LoadScene(10);   // as a scene talker's goTo loads it: by build index
        Host.Frames(2);
        // Level 1 comes from the freshly started hero, and Mastery 12 from the value set before
        // the scene loaded.
        Assert.Equal("LV. 1\nMastery 12", TextOf("Info"));
        Host.Tap("Submit");

        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Object.FindObjectOfType<TitleScreen>());
    }
}
