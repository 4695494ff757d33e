/*
 * Creates a SafeEntity with fixed starting values. The factory sets the name and ID 14, stores the
 * list from StartingStats, and derives max HP and max MP from two entries of that same list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Desmodi : SafeEntity
{
    public static SafeEntity GetNewDesmodi()
    {
        SafeEntity desmodi = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        desmodi.SetName("Desmodi");
        desmodi.SetEntID(14);
        // This is the list read below, so the stored stats and the HP and MP inputs are the same
        // objects.
        desmodi.SetStats(stats);
        // Index 0 is STR 5 and index 2 is MAG 5, fixed by the add order in StartingStats; other
        // stats such as SPD 30 do not affect HP or MP here.
        desmodi.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        desmodi.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return desmodi;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 5);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 10);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 5);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 10);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 0);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 5);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
