// Shared set-up for the tests: a clean engine and game for each test, and the objects that the
// game's scenes would hold (scenes are not written), built on the Unity stand-in.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly string saves = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset();
        DontDestroyOnLoadManager.DestroyAll();
        Application.persistentDataPath = saves;
        MotherBrain.Initialize();
    }

    public void Dispose()
    {
        Host.Reset();
        if (Directory.Exists(saves))
        {
            Directory.Delete(saves, true);
        }
    }

    // The title scene as the start builds it; a new game in that slot loads GreyOne, built by `level`.
    protected static TitleScreen Title(Action level = null)
    {
        Host.RegisterScene("_start", Program.BuildTitleScene);
        Host.RegisterScene("GreyOne", level ?? (() => Level()));
        Host.LoadScene("_start");
        Host.Frame();
        return UnityEngine.Object.FindObjectOfType<TitleScreen>();
    }

    // A new game from the title screen: MotherBrain holds the hero, and GreyOne is loaded and started.
    protected static void NewGame(int slot = 0, Action level = null)
    {
        Title(level).SaveSlotButton(slot);
        Host.Frames(2);
    }

    // What a level holds for the tests: an EventSystem, the HUD canvas, flat ground, the main camera
    // and the player.
    protected static GameObject Level()
    {
        new GameObject("EventSystem").AddComponent<EventSystem>();
        Program.Child(Program.BuildHud(), "CameraLock");
        new GameObject("Ground").AddComponent<BoxCollider>();
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 2, -10);
        return Player();
    }

    // The hero: Vulnerable at child 0, the avatar's renderer at child 1, the staff's magic point.
    protected static GameObject Player()
    {
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<SphereCollider>().isTrigger = true;
        GameObject vulnerable = Child(player, "Vulnerable");
        vulnerable.AddComponent<Vulnerable>().enemy = false;
        vulnerable.AddComponent<BoxCollider>().isTrigger = true;
        Child(player, "Avatar").AddComponent<SkinnedMeshRenderer>();
        Child(player, "Magic");
        player.AddComponent<CharacterControl>();
        return player;
    }

    protected static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    // The text of an active object, or of its child: TextOf("Slot2", "Name").
    protected static string TextOf(string name, string child = null)
    {
        Transform found = GameObject.Find(name).transform;
        return (child == null ? found : found.Find(child)).GetComponent<UnityEngine.UI.Text>().text;
    }

    // Sets a field that the Unity inspector would set, whatever its access.
    protected static void Set(object target, string field, object value)
    {
        Type type = target.GetType();
        FieldInfo info = null;
        while (info == null && type != null)
        {
            info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            type = type.BaseType;
        }
        info.SetValue(target, value);
    }

    // Selects a UI object and presses Submit on it, as the arrows or the mouse and then Submit would.
    protected static void SubmitOn(GameObject target)
    {
        EventSystem.current.SetSelectedGameObject(target);
        Host.Tap("Submit");
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual, float tolerance)
    {
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", got " + actual);
    }

    protected static void Enter(GameObject trigger, GameObject other)
    {
        Host.Send(trigger, "OnTriggerEnter", other.GetComponent<Collider>());
    }
}
