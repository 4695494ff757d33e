/*
 * Creates a SafeEntity with fixed values. The factory sets the name and ID 31, stores stats from
 * StartingStats, and derives max HP and max MP from STR and MAG taken by position.
 */
using System.Collections.Generic;
using UnityEngine;

public class DevelmeronThug : SafeEntity
{
    public static SafeEntity GetNewDevelmeronThug()
    {
        SafeEntity devThug = new SafeEntity();
        // This list only feeds the HP and MP formulas; SetStats stores a second, separately built
        // list with equal values.
        List<SafeStat> stats = StartingStats();
        devThug.SetName("Develmeron Thug");
        devThug.SetEntID(31);
        devThug.SetStats(StartingStats());
        // Index 0 is STR 20 and index 2 is MAG 20, per the add order in StartingStats; both lists
        // follow that same order.
        devThug.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        devThug.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return devThug;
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
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 20);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 5);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 10);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 10);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 35);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
