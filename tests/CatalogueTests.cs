/*
 * Checks the game's fixed catalogues and its copying helper against the values they return. Weapon
 * IDs 1 to 48 and entity IDs 1 to 31 must each give their own uniquely named entry, and IDs just
 * past those ranges must give one named "blank". Each MagicArchive ability maker must yield its
 * element and rank. ObjectCopier clones must match their source getter for getter while sharing
 * nothing with it. Two further tests cover level-based stat growth and the loading of every sound
 * sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CatalogueTests : GameTest
{
    /// <summary>
    /// Joins every getter of a weapon and of its equipped ability into one string, so two weapons
    /// can be compared field by field with a single Assert.Equal; a weapon with no ability gives
    /// null items, which string.Join writes as empty.
    /// </summary>
    static string Getters(SafeWeapon w)
    {
        SafeAbility a = w.CopyEqpAbility();
        return string.Join("|", w.GetSafeName(), w.GetDescription(), w.GetItemID(), w.GetItemCost(), w.GetWpnType(),
            w.GetEqpWeight(), w.GetWpnSharp(), w.GetWpnMaxSharp(), w.GetWpnDamage(), w.GetEqpElement(), w.GetEqpMaterial(),
            a?.GetAbID(), a?.GetElement(), a?.GetRank(), a?.GetPower(), a?.GetCost());
    }

    [Fact]
    public void EveryWeaponIdGivesItsOwnWeaponWithADamageTriggerPrefab()
    {
        // Seeding the set with "blank" makes any ID that falls back to the blank weapon fail the
        // uniqueness check, just as a duplicate name would.
        var names = new HashSet<string> { "blank" };
        for (int id = 1; id <= 48; id++)
        {
            SafeWeapon weapon = Switchboard.GetWeapon(id);
            Assert.True(names.Add(weapon.GetSafeName()), id + " " + weapon.GetSafeName());
            Assert.Equal(id, weapon.GetItemID());
            // The prefab is looked up by the weapon's name, so a name with no matching Weapons
            // prefab leaves this null and the next line throws.
            GameObject prefab = (GameObject)Resources.Load("Weapons/" + weapon.GetSafeName());
            Assert.Equal("DamageTrigger", prefab.transform.Find("Damage").tag);
            // A clone must keep every getter value of the weapon, including those of its equipped
            // ability.
            Assert.Equal(Getters(weapon), Getters(ObjectCopier.Clone(weapon)));
        }
        // Both neighbours of the valid range, 0 and 49, must fall back to the blank weapon.
        Assert.Equal("blank", Switchboard.GetWeapon(0).GetSafeName());
        Assert.Equal("blank", Switchboard.GetWeapon(49).GetSafeName());
    }

    [Fact]
    public void EveryEntityIdGivesItsOwnEntityWithVitalsFromItsStats()
    {
        var names = new HashSet<string> { "blank" };
        for (int id = 1; id <= 31; id++)
        {
            SafeEntity entity = Switchboard.GetEntity(id);
            Assert.True(names.Add(entity.GetSafeName()), id + " " + entity.GetSafeName());
            Assert.Equal(id, entity.GetEntID());
            List<SafeStat> stats = entity.CopyEntStats();
            // Max HP comes from stats[0] and max MP from stats[2], so this also pins the order of
            // the stat list.
            Assert.Equal(StatCalculator.CalculateMaxHP(stats[0]), entity.GetMaxHP());
            Assert.Equal(StatCalculator.CalculateMaxMP(stats[2]), entity.GetMaxMP());
        }
        Assert.Equal("blank", Switchboard.GetEntity(32).GetSafeName());
    }

    [Fact]
    public void RefreshStatsGrowsEachStatByLevelAndCapsVitalsAtTheNewMaximum()
    {
        SafeEntity hero = new SafeEntity();
        hero.SetStats(SafeEntity.StartingStats());
        hero.SetLv(3);
        // Max HP is set far above what level 3 yields, so RefreshStats must lower it to 26 and
        // pull HP down from 100 with it, while MP 4 already fits under the new 21 and is kept.
        hero.SetMaxHP(100);
        hero.SetHP(100);
        hero.SetMP(4);
        SafeEntity.RefreshStats(hero);

        List<SafeStat> stats = hero.CopyEntStats();
        Assert.Equal(8f, stats[0].GetStatRealVal());
        // Compared to three decimals because 8.2 has no exact float form.
        Assert.Equal(8.2f, stats[3].GetStatRealVal(), 3);
        Assert.Equal(26, hero.GetMaxHP());
        Assert.Equal(21, hero.GetMaxMP());
        Assert.Equal(8, hero.GetMaxSP());
        Assert.Equal(26, hero.GetHP());
        Assert.Equal(4, hero.GetMP());

        // The setters clamp into 0..max themselves: -3 HP gives 0, 50 MP gives the maximum of 21,
        // and -1 SP gives 0.
        hero.SetHP(-3);
        hero.SetMP(50);
        hero.SetSP(-1);
        Assert.Equal((0, 21, 0), (hero.GetHP(), hero.GetMP(), hero.GetSP()));
    }

    [Fact]
    public void MagicArchiveGivesEachElementFiveRanksWithDistinctIds()
    {
        string[] ranks = { "One", "Two", "Three", "Four", "Five" };
        var ids = new List<int>();
        foreach (SafeWorld.Elements element in new[] { SafeWorld.Elements.Wood, SafeWorld.Elements.Fire,
            SafeWorld.Elements.Water, SafeWorld.Elements.Metal, SafeWorld.Elements.Earth })
        {
            for (int rank = 1; rank <= 5; rank++)
            {
                // The method name is built from the element and the rank word, so Fire with rank 3
                // calls makeNewFireThree; a missing maker makes GetMethod return null and Invoke
                // throw.
                var ability = (SafeAbility)typeof(MagicArchive).GetMethod("makeNew" + element + ranks[rank - 1]).Invoke(null, null);
                Assert.Equal(element, ability.GetElement());
                Assert.Equal(rank, ability.GetRank());
                ids.Add(ability.GetAbID());
            }
        }
        // The 25 makers must use IDs 1 to 25 once each, in any order, since the list is sorted
        // before it is compared.
        Assert.Equal(Enumerable.Range(1, 25), ids.OrderBy(id => id));
    }

    /// <summary>
    /// A type with nothing on it, which ObjectCopier is expected to refuse with ArgumentException.
    /// </summary>
    class Plain { }

    [Fact]
    public void ObjectCopierCopiesShareNothingWithTheSource()
    {
        SafeEntity hero = Switchboard.GetEntity(1);
        hero.SetHandOne(Switchboard.GetWeapon(9));
        var party = new List<SafeEntity> { hero };
        List<SafeEntity> copy = ObjectCopier.Clone(party);
        // Renaming the copy, emptying its hand and growing the copied list must leave the source
        // list, its hero and the hero's weapon unchanged.
        copy[0].SetName("Copy");
        copy[0].SetHandOne(null);
        copy.Add(new SafeEntity());

        Assert.Same(hero, party.Single());
        Assert.Equal("Triceratops", hero.GetSafeName());
        Assert.Equal("Ocean Brace", hero.CopyHandOne().GetSafeName());
        // A null source gives null rather than throwing.
        Assert.Null(ObjectCopier.Clone<SafeWeapon>(null));
        Assert.Throws<ArgumentException>(() => ObjectCopier.Clone(new Plain()));
    }

    [Fact]
    public void EverySoundTheGameAsksForLoads()
    {
        var names = new HashSet<string>();
        foreach (Boombox.Samples sample in System.Enum.GetValues(typeof(Boombox.Samples)))
        {
            // Two samples mapped to the same clip fail here, and the message names the second
            // sample.
            Assert.True(names.Add(Boombox.SampleBank(sample).name), sample.ToString());
        }
        // The as-cast makes a path that resolves to some other kind of asset fail, just as a
        // missing one would.
        Assert.NotNull(Resources.Load("Sounds/Ply-Death") as AudioClip);
    }
}
