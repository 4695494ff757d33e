/*
 * Drives the Chest component frame by frame. A chest holding a weapon the player lacks shimmers,
 * and on Submit, with the player inside it, it opens. It then adds the weapon, records its ID,
 * names the weapon in the message box and later removes itself. A chest holding a weapon the
 * player already owns goes at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChestTests : GameTest
{
    static GameObject BuildChest(int weapon)
    {
        GameObject chest = new GameObject("Chest");
        chest.AddComponent<Chest>().chestId = weapon;
        chest.AddComponent<Animator>();
        chest.AddComponent<BoxCollider>().isTrigger = true;
        Child(chest, "Shimmer").AddComponent<ParticleSystem>();
        Host.Frame();
        return chest;
    }

    [Fact]
    public void SubmitOpensTheChestGivesTheWeaponAndNamesIt()
    {
        NewGame();
        // Weapon 5 is Trusty Blade, which the new game's inventory does not yet hold.
        GameObject chest = BuildChest(5);
        Enter(chest, Find("Player"));
        Assert.True(chest.transform.Find("Shimmer").GetComponent<ParticleSystem>().isPlaying);
        Host.Tap("Submit");
        Assert.Contains("Open", chest.GetComponent<Animator>().triggers);

        Host.Run(1.1f);
        Assert.Equal(new[] { "Claudian Rapier", "Trusty Blade" }, MotherBrain.EquipInventory.Select(w => w.GetSafeName()));
        Assert.Equal(new[] { 5 }, MotherBrain.OpenedChests);
        Assert.Equal("[Broadsword]  Trusty Blade", TextOf("MessageBox", "Text"));
        Host.Run(3);
        Assert.Null(Find("Chest"));
    }

    [Fact]
    public void AChestOfAnOwnedWeaponVanishes()
    {
        NewGame();
        BuildChest(3);
        Assert.Null(Find("Chest"));
    }
}
