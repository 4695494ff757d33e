/*
 * Creates a SafeEntity with fixed values. The factory sets the name and ID 19, stores the
 * seven-stat list from StartingStats, and derives max HP and max MP from its first and third
 * entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class DevelmeronFlier : SafeEntity
{
    public static SafeEntity GetNewDevFlier()
    {
        SafeEntity devFlier = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        devFlier.SetName("Develmeron Flier");
        devFlier.SetEntID(19);
        // One list is stored and also read below, so the HP and MP inputs always match the stored
        // stats.
        devFlier.SetStats(stats);
        // STR 15 sits at index 0 and MAG 15 at index 2 because of the add order in StartingStats,
        // so keep that order when editing.
        devFlier.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        devFlier.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return devFlier;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 15);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 10);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 15);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 5);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 5);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 5);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
