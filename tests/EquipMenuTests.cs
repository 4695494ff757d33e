/*
 * Drives the two equip menus and the status screen from a started game. OpenEquip adds weapons to
 * the inventory, builds a scene holding the menu and the UI it writes to, and loads it. Slot 0
 * lists the hand weapon and later slots list the inventory, and moving the selection changes the
 * info texts. The ExitMenu message equips the selected weapon only when the hero's strength allows
 * it. Hand reads the lead hero's first-hand weapon afterwards.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EquipMenuTests : GameTest
{
    // The Equip scene: the menu with its info texts and slot container, and the exit button.
    static void OpenEquip(Type menu, params int[] weapons)
    {
        foreach (int id in weapons)
        {
            // The inventory is filled before the scene loads, so the menu's slots already include
            // these weapons.
            MotherBrain.EquipInventory.Add(Switchboard.GetWeapon(id));
        }
        Host.RegisterScene("Equip", () =>
        {
            new GameObject("EventSystem").AddComponent<EventSystem>();
            GameObject canvas = new GameObject("Canvas");
            canvas.AddComponent<RectTransform>();
            Component component = new GameObject("Menu").AddComponent(menu);
            foreach (string text in new[] { "infoName", "infoMain", "infoCarry" })
            {
                // The text names are also the menu's field names; Set finds each by reflection,
                // including non-public and inherited fields, as the inspector would.
                Set(component, text, Program.Child(canvas, text).AddComponent<Text>());
            }
            Set(component, "container", Program.Child(canvas, "Container"));
            Program.Child(canvas, "ExitButton").AddComponent<EventTrigger>();
        });
        SceneManager.LoadScene("Equip");
        Host.Frames(2);
    }

    static Transform Slots => Find("Container").transform;

    /// <summary>
    /// Selection goes through the EventSystem, as the arrow keys would, and the menu's info texts
    /// follow the selected slot.
    /// </summary>
    static void Select(int slot) => EventSystem.current.SetSelectedGameObject(Slots.GetChild(slot).gameObject);

    static string Hand => MotherBrain.Party[0].CopyHandOne().GetSafeName();

    [Fact]
    public void EquipMenuListsTheWeaponsShowsTheSelectedOneAndEquipsItOnLeaving()
    {
        NewGame();
        SafeWeapon worn = MotherBrain.Party[0].CopyHandOne();
        // The sharpened weapon is written back with SetHandOne, so the menu's first slot reads
        // Sharp 7 / 11.
        worn.SetSharp(7);
        MotherBrain.Party[0].SetHandOne(worn);
        OpenEquip(typeof(EquipMenu), 5);

        Assert.Equal(new[] { "Claudian Rapier", "Trusty Blade" }, Slots.Cast<Transform>().Select(s => s.GetComponentInChildren<Text>().text));
        Assert.Equal("Carry 4", TextOf("infoCarry"));
        Assert.Equal("Claudian Rapier", TextOf("infoName"));
        Assert.EndsWith("\nDamage 5\nSharp 7 / 11", TextOf("infoMain"));
        Select(1);
        Assert.Equal("Trusty Blade", TextOf("infoName"));
        Assert.Equal("[Broadsword]\nWeight 3\nA practical, well-made sword designed to be effective but not flashy.\nDamage 10\nSharp 5 / 5", TextOf("infoMain"));
        // Cancel moves the selection to the exit button rather than leaving the menu.
        Host.Tap("Cancel");
        Assert.Equal("ExitButton", EventSystem.current.currentSelectedGameObject.name);

        Host.Send(Find("Menu"), "ExitMenu");
        Host.Frame();
        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Assert.Equal("Trusty Blade", Hand);
        // EquipIndex records the selected slot, 1 here for the Trusty Blade.
        Assert.Equal(1, MotherBrain.EquipIndex);
    }

    [Fact]
    public void EquipMenuSimpleListsTheWeaponsShowsTheSelectedOneAndEquipsItOnLeaving()
    {
        NewGame();
        OpenEquip(typeof(EquipMenuSimple), 1, 5);

        Assert.Equal(new[] { "Claudian Rapier", "Shottor Sword", "Trusty Blade" }, Slots.Cast<Transform>().Select(s => s.GetComponentInChildren<Text>().text));
        // The simple menu labels the same strength of 4 as STR rather than Carry.
        Assert.Equal("STR 4", TextOf("infoCarry"));
        Assert.Equal("Claudian Rapier", TextOf("infoName"));
        Select(2);
        Assert.Equal("Trusty Blade", TextOf("infoName"));
        Assert.Equal("[Broadsword]\nWeight 3\nA practical, well-made sword designed to be effective but not flashy.\nDamage 10\nSharp 5 / 5", TextOf("infoMain"));

        Host.Send(Find("Menu"), "ExitMenu");
        Host.Frame();
        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Assert.Equal("Trusty Blade", Hand);
        Assert.Equal(2, MotherBrain.EquipIndex);
    }

    // Strength 4: Honey Axe weighs 8. Leaving on it keeps the worn Rapier in hand and in its slot.
    [Fact]
    public void LeavingOnAWeaponBeyondStrengthKeepsTheHandWeapon()
    {
        NewGame();
        SafeWeapon worn = MotherBrain.Party[0].CopyHandOne();
        worn.SetSharp(6);
        MotherBrain.Party[0].SetHandOne(worn);
        OpenEquip(typeof(EquipMenu), 7);
        Select(1);
        Host.Send(Find("Menu"), "ExitMenu");
        Host.Frame();
        Assert.Equal("Claudian Rapier", Hand);
        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);

        // On reopening with no new weapons, slot 0 still reads Sharp 6 / 11, so the worn Rapier
        // kept its sharpness through the refused swap, and slot 1 reads a full 13 / 13.
        OpenEquip(typeof(EquipMenu));
        Assert.EndsWith("Sharp 6 / 11", TextOf("infoMain"));
        Select(1);
        Assert.EndsWith("Sharp 13 / 13", TextOf("infoMain"));
    }

    // Strength 4: Giant's Lancehead weighs 18; EquipMenuSimple stays open on it.
    [Fact]
    public void EquipMenuSimpleStaysOnAWeaponBeyondStrength()
    {
        NewGame();
        OpenEquip(typeof(EquipMenuSimple), 10);
        Select(1);
        Host.Send(Find("Menu"), "ExitMenu");
        Host.Frame();

        Assert.Equal("Claudian Rapier", Hand);
        // EquipMenu leaves to GreyOne even when it refuses the weapon, whereas the simple menu
        // stays in Equip.
        Assert.Equal("Equip", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StatusShowsTheLeadAndSubmitGoesBackToTheLevel()
    {
        NewGame();
        MotherBrain.Mastery = 7;
        MotherBrain.Gems = 3;
        MotherBrain.Money = 120;
        SafeEntity hero = MotherBrain.Party[0];
        Host.RegisterScene("Status", () =>
        {
            new GameObject("Player").AddComponent<Animator>();
            GameObject stats = new GameObject("Stats");
            foreach (string label in new[] { "STR", "DEF", "MAG", "SPD", "LCK", "SKL", "CRT", "REP", "ARM" })
            {
                // Each stat text starts as its bare label, and Status is expected to append the
                // value, giving STR 4.
                Child(Child(stats, label + "Row"), label).AddComponent<Text>().text = label;
            }
            Status status = new GameObject("Status").AddComponent<Status>();
            status.statsGroup = stats;
            foreach (string text in new[] { "mastery", "gemCount", "goldCount", "level", "hp", "mp", "equipment" })
            {
                Set(status, text, new GameObject(text).AddComponent<Text>());
            }
        });
        SceneManager.LoadScene("Status");
        Host.Frames(2);

        Assert.True(Find("Player").GetComponent<Animator>().GetBool("OnGround"));
        Assert.Equal("STR 4", TextOf("STR"));
        // Index 3 of the stats matches SPD, the fourth label in the list above.
        Assert.Equal("SPD " + hero.CopyEntStats()[3].GetStatFinalVal(), TextOf("SPD"));
        Assert.Equal("Mastery 7", TextOf("mastery"));
        Assert.Equal("3", TextOf("gemCount"));
        Assert.Equal("120", TextOf("goldCount"));
        Assert.Equal("Lv. " + hero.GetLv(), TextOf("level"));
        Assert.Equal("HP " + hero.GetHP() + " / " + hero.GetMaxHP(), TextOf("hp"));
        Assert.Equal("MP " + hero.GetMP() + " / " + hero.GetMaxMP(), TextOf("mp"));
        Assert.Equal("Claudian Rapier", TextOf("equipment"));
        // The status screen runs the game at half speed, and Submit restores a time scale of 1.
        Assert.Equal(0.5f, Time.timeScale);

        Host.Tap("Submit");
        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
    }
}
