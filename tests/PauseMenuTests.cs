/*
 * Drives the pause menu through the input host: pausing and resuming, leaving for the Equip or
 * Status scene and coming back, and editing settings in the config panel. The static menu field is
 * set while a level is built and read by Choose, so a test must build its level through
 * PausableLevel before it chooses anything. The assertions read the shared MotherBrain state, the
 * time scale and the event system's current selection.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class PauseMenuTests : GameTest
{
    /// <summary>
    /// Set by PausableLevel inside the scene-building callback and then read by Choose and the
    /// asserts, so it holds the menu of the level built last.
    /// </summary>
    static PauseMenu menu;

    // The level with its pause menu; the chest template sits in an inactive holder, as a prefab would.
    static void PausableLevel()
    {
        Level();
        menu = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        GameObject template = Child(new GameObject("Prefabs"), "Chest");
        // Deactivating the holder keeps the template out of the running scene, so it never acts as
        // a chest itself, and FindObjectsOfType, which skips inactive objects, does not count it
        // later.
        template.transform.parent.gameObject.SetActive(false);
        // Restored chests are expected to carry this tag, and they can take it from the template.
        template.tag = PauseMenu.CHEST_DROP_TAG;
        template.AddComponent<Chest>();
        Child(template, "Shimmer").AddComponent<ParticleSystem>();
        menu.chestPrefab = template;
    }

    /// <summary>
    /// The path is looked up under the menu's own panel, so this only works while the menu is open.
    /// </summary>
    static void Choose(string path) => SubmitOn(menu.pauseMenuObj.transform.Find(path).gameObject);

    [Fact]
    public void MenuPausesTheLevelAndMenuAgainResumesIt()
    {
        NewGame(0, () =>
        {
            PausableLevel();
            // The enemy is built in the scene callback so it is part of the level when the game
            // starts.
            GameObject enemy = new GameObject("Enemy");
            enemy.transform.position = new Vector3(3, 0, 3);
            enemy.AddComponent<Animator>();
            enemy.AddComponent<Rigidbody>();
            enemy.AddComponent<AudioSource>();
            Child(enemy, "Body");
            Child(enemy, "Mesh");
            Child(enemy, "Vulnerable").AddComponent<Vulnerable>();
            Enemy script = enemy.AddComponent<Enemy>();
            script.EntityId = 3;
            script.debug = false;
        });
        GameObject enemy = Find("Enemy");

        Host.Tap("Menu");
        Assert.True(MotherBrain.Paused);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("StatusButton", EventSystem.current.currentSelectedGameObject.name);
        // Opening the menu instantiates its panel as a child of the PauseMenu object; resuming is
        // expected to destroy that clone.
        Assert.Equal(menu.transform, Find("PauseMenu(Clone)").transform.parent);
        // Moving the enemy while paused checks that resuming puts it back where it stood at the
        // pause: (3, 0, 3), not (8, 0, 8).
        enemy.transform.position = new Vector3(8, 0, 8);

        Host.Tap("Menu");
        Assert.False(MotherBrain.Paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("PauseMenu(Clone)"));
        Assert.Equal(new Vector3(3, 0, 3), enemy.transform.position);
    }

    [Theory]
    [InlineData("EquipButton", "Equip")]
    [InlineData("StatusButton", "Status")]
    public void MenuSceneRemembersThePlayerAndDroppedChestsForTheReturn(string button, string scene)
    {
        NewGame(0, PausableLevel);
        Find("Player").transform.position = new Vector3(5, 0, 7);
        GameObject dropped = new GameObject("Dropped");
        dropped.tag = PauseMenu.CHEST_DROP_TAG;
        dropped.transform.position = new Vector3(4, 0, 2);
        dropped.AddComponent<Chest>().chestId = 7;
        Child(dropped, "Shimmer").AddComponent<ParticleSystem>();
        Host.Frame();

        Host.Tap("Menu");
        // Either button leaves the level for its own scene, and the pause flag is cleared on the
        // way out.
        Choose("ButtonsPanel/" + button);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.False(MotherBrain.Paused);

        // Loading PlayerLocation returns to the level that was left; the level gets two frames
        // before the player and the chest are checked.
        SceneManager.LoadScene(MotherBrain.PlayerLocation);
        Host.Frames(2);
        Assert.Equal(new Vector3(5, 0, 7), Find("Player").transform.position);
        // Single also shows that the inactive template was not counted as a second chest; the
        // restored chest has the dropped chest's id, place and tag, and ChestMemory is emptied
        // once it has been used.
        Chest chest = Object.FindObjectsOfType<Chest>().Single();
        Assert.Equal(7, chest.chestId);
        Assert.Equal(new Vector3(4, 0, 2), chest.transform.position);
        Assert.True(chest.CompareTag(PauseMenu.CHEST_DROP_TAG));
        Assert.Empty(MotherBrain.ChestMemory);
    }

    // Sensitivity from `start` with one Up (0) or Down (1), then all three toggles, in a config panel
    // opened for the second time in the pause.
    [Theory]
    [InlineData(100, 0, 100, true)]
    [InlineData(0, 1, 0, true)]
    [InlineData(50, 0, 51, false)]
    public void ConfigAppliesOrDiscardsTheSettings(int start, int arrow, int shown, bool apply)
    {
        NewGame(0, PausableLevel);
        // Set before the pause, so the panel is expected to show this value when it opens.
        MotherBrain.LookSensitivity = start;
        Host.Tap("Menu");
        Choose("ButtonsPanel/ConfigButton");
        // The first opening is discarded at once, so the checks that follow run on a panel opened
        // for the second time.
        Choose("ConfigPanel/Discard");
        Choose("ButtonsPanel/ConfigButton");
        Assert.Equal("Discard", EventSystem.current.currentSelectedGameObject.name);
        Assert.Equal(start.ToString(), TextOf("LookSensitivity"));

        // From 100, Up still shows 100, and from 0, Down still shows 0, so the value is held
        // within 0..100; from 50, Up shows 51.
        Choose("ConfigPanel/LookSensitivity/" + (arrow == 0 ? "Up" : "Down"));
        Choose("ConfigPanel/InvertH");
        Choose("ConfigPanel/InvertV");
        Choose("ConfigPanel/DmgNo");
        Assert.Equal(shown.ToString(), TextOf("LookSensitivity"));
        // Each toggle's label is expected to read Yes after a single press.
        Assert.Equal(new[] { "Yes", "Yes", "Yes" }, new[] { "InvertH", "InvertV", "DmgNo" }.Select(n => TextOf(n, "Label")));
        Choose("ConfigPanel/" + (apply ? "Apply" : "Discard"));

        // Apply and Discard both close the panel and hand the selection back to StatusButton.
        Assert.Null(Find("ConfigPanel"));
        Assert.Equal("StatusButton", EventSystem.current.currentSelectedGameObject.name);
        // Discard keeps the start sensitivity and leaves the toggles false, so the false rows rely
        // on a new game starting with all three off.
        Assert.Equal(apply ? shown : start, MotherBrain.LookSensitivity);
        Assert.Equal(apply, MotherBrain.InvertHorizontalCam);
        Assert.Equal(apply, MotherBrain.InvertVerticalCam);
        Assert.Equal(apply, MotherBrain.DisplayDmgNumbers);
    }
}
