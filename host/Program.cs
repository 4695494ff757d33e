/*
 * The start: plays Unity's part for the title scene. It sets up the Unity stand-in, builds the
 * objects the _start scene holds for TitleScreen and its buttons, then runs frames and takes each
 * typed line as the player's input:
 *   Submit | Cancel | Menu | Jump | Attack   that button pressed for one frame
 *   choose NAME                              selects the UI object NAME, as the arrows or the mouse would
 *   wait SECONDS                             lets the game run that long
 *   quit                                     ends the program
 * It prints the game's log, each scene that loads and the selected object with its texts. Levels
 * are Unity scenes and are not written: each other scene of the build list gets only the HUD canvas
 * that the kept MessageBrain looks up.
 * Usage: dotnet run --project host [-- --saves FOLDER]
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        int saves = Array.IndexOf(args, "--saves");
        if (saves >= 0 && saves + 1 < args.Length)
        {
            Application.persistentDataPath = args[saves + 1];
        }
        Host.LogHandler = line => Console.WriteLine("  " + line);
        Host.RegisterScene("_start", BuildTitleScene);
        for (int i = 1; SceneUtility.GetScenePathByBuildIndex(i) != string.Empty; i++)
        {
            Host.RegisterScene(System.IO.Path.GetFileNameWithoutExtension(SceneUtility.GetScenePathByBuildIndex(i)), () => BuildHud());
        }
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("[scene " + scene.name + " loaded, build index " + scene.buildIndex + "]" + Hero());
        Console.WriteLine("Saves in " + Application.persistentDataPath);
        Host.LoadScene("_start");
        Host.Frames(2);
        ShowSelected();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            string command = words[0];
            string rest = words.Length > 1 ? words[1] : string.Empty;
            if (command == "quit")
            {
                break;
            }
            else if (command == "wait")
            {
                Host.Run(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
            }
            else if (command == "choose")
            {
                GameObject chosen = GameObject.Find(rest);
                if (chosen == null)
                {
                    Console.WriteLine("No object named " + rest + " is showing.");
                }
                else
                {
                    EventSystem.current.SetSelectedGameObject(chosen);
                    Host.Frame();
                }
            }
            else
            {
                Host.Tap(command);
            }
            ShowSelected();
        }
        return 0;
    }

    // The lead of the party, once a game has set one up.
    static string Hero()
    {
        if (MotherBrain.Party == null || MotherBrain.Party.Count == 0)
        {
            return string.Empty;
        }
        SafeEntity hero = MotherBrain.Party[0];
        return " hero " + hero.GetSafeName() + ", HP " + hero.GetHP() + "/" + hero.GetMaxHP() + ", holding " + hero.CopyHandOne().GetSafeName()
            + "; " + MotherBrain.EquipInventory.Count + " weapon(s), " + MotherBrain.Gems + " gems, " + MotherBrain.Money + " gold, at " + MotherBrain.PlayerLocation + " " + MotherBrain.PlayerPosition;
    }

    static void ShowSelected()
    {
        EventSystem events = EventSystem.current;
        GameObject selected = events == null ? null : events.currentSelectedGameObject;
        if (selected == null)
        {
            Console.WriteLine("> nothing selected");
            return;
        }
        string texts = string.Join(", ", selected.GetComponentsInChildren<Text>().Select(t => t.name + " \"" + t.text + "\""));
        Console.WriteLine("> " + selected.name + (texts.Length > 0 ? ": " + texts : string.Empty));
    }

    // The _start scene as Unity would read it: Boombox, MessageBrain, an EventSystem and the title canvas.
    public static void BuildTitleScene()
    {
        new GameObject("Boombox").AddComponent<AudioSource>().gameObject.AddComponent<Boombox>();
        new GameObject("MessageBrain").AddComponent<MessageBrain>();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<RectTransform>();

        TitleScreen title = Child(canvas, "Claudian").AddComponent<TitleScreen>();
        title.NewGameScene = "GreyOne";
        title.NewGamePosition = new Vector3(0, 1, 0);
        title.pressA = Child(canvas, "PressA");
        title.pressA.AddComponent<Text>().text = "Press Submit";

        title.ChoicePanel = Child(canvas, "ChoicePanel");
        Button(title.ChoicePanel, "New Game", EventTriggerType.Submit, title.NewGameButton);
        Button(title.ChoicePanel, "Continue", EventTriggerType.Submit, title.ContinueButton);
        title.SaveSelectPanel = SlotPanel(canvas, "SaveSelectPanel", title, title.SaveSlotButton);
        title.LoadingPanel = SlotPanel(canvas, "LoadingPanel", title, title.LoadSlotButton);
        title.ChoicePanel.SetActive(false);
    }

    // The canvas a level holds for MessageBrain: vitals, gem and gold counts, message box, enemy name.
    public static GameObject BuildHud()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<RectTransform>();
        GameObject panel = Child(Child(canvas, "Vitals"), "Panel");
        panel.transform.parent.gameObject.AddComponent<CanvasGroup>();
        Child(panel, "HpSlider").AddComponent<Slider>();
        Child(panel, "MpSlider").AddComponent<Slider>();
        foreach (string group in new[] { "GemCount", "GoldCount", "MessageBox" })
        {
            GameObject shown = Child(canvas, group);
            shown.AddComponent<CanvasGroup>();
            Child(shown, "Icon");
            Child(shown, "Text").AddComponent<Text>();
        }
        Child(canvas, "EnemyName").AddComponent<Text>();
        return canvas;
    }

    static GameObject SlotPanel(GameObject canvas, string name, TitleScreen title, Action<int> slotButton)
    {
        GameObject panel = Child(canvas, name);
        for (int i = 0; i < 3; i++)
        {
            int slot = i;
            GameObject display = Button(panel, "Slot" + (i + 1), EventTriggerType.Submit, () => slotButton(slot));
            AddEntry(display, EventTriggerType.Cancel, title.CancelButton);
            foreach (string label in new[] { "Name", "GemCt", "GoldCt" })
            {
                Child(display, label).AddComponent<Text>();
            }
        }
        panel.SetActive(false);
        return panel;
    }

    static GameObject Button(GameObject parent, string name, EventTriggerType type, UnityAction action)
    {
        GameObject button = Child(parent, name);
        button.AddComponent<EventTrigger>();
        Child(button, "Label").AddComponent<Text>().text = name;
        AddEntry(button, type, action);
        return button;
    }

    public static void AddEntry(GameObject button, EventTriggerType type, UnityAction action)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = type;
        entry.callback.AddListener(data => action());
        button.GetComponent<EventTrigger>().triggers.Add(entry);
    }

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.AddComponent<RectTransform>();
        child.transform.SetParent(parent.transform, false);
        return child;
    }
}
