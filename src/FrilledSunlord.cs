/*
 * Creates a SafeEntity with fixed values. The factory sets the name, ID 15 and the Fire element,
 * stores stats from StartingStats, and derives max HP and max MP from two entries of a list built
 * the same way.
 */
using System.Collections.Generic;
using UnityEngine;

public class FrilledSunlord : SafeEntity
{
    public static SafeEntity GetNewFrilledSunlord()
    {
        SafeEntity fSun = new SafeEntity();
        // This list feeds only the HP and MP formulas; SetStats receives a separately built list
        // with the same values.
        List<SafeStat> stats = StartingStats();
        fSun.SetName("Frilled Sunlord");
        fSun.SetEntID(15);
        fSun.SetEntElement(SafeWorld.Elements.Fire);
        fSun.SetStats(StartingStats());
        // Index 0 is STR 20 and index 2 is MAG 30, fixed by the add order in StartingStats.
        fSun.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        fSun.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return fSun;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 20);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 20);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 30);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 25);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 5);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 5);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 10);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
