/*
 * Creates a plain SafeEntity with fixed values. The factory sets the name and ID 10, stores the
 * StartingStats list, and derives max HP and max MP from two entries of that list by position.
 */
using System.Collections.Generic;
using UnityEngine;

public class DevelmeronScrub : SafeEntity
{
    public static SafeEntity GetNewDevScrub()
    {
        SafeEntity devScrub = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        devScrub.SetName("Develmeron Scrub");
        devScrub.SetEntID(10);
        // The stored list and the one read for HP and MP are the same object.
        devScrub.SetStats(stats);
        // stats[0] is STR 16 and stats[2] is MAG 1. Those positions come from the add order in
        // StartingStats, so inserting a stat before MAG would change the MP input.
        devScrub.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        devScrub.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return devScrub;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 16);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 5);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 1);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 25);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 0);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 10);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
