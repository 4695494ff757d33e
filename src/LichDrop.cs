/*
 * Creates a SafeEntity with fixed values. The factory sets the name and ID 11, stores stats from
 * StartingStats, and computes max HP and max MP from the first and third stats of a list built the
 * same way.
 */
using System.Collections.Generic;
using UnityEngine;

public class LichDrop : SafeEntity
{
    public static SafeEntity GetNewLichDrop()
    {
        SafeEntity lichDrop = new SafeEntity();
        // Only the HP and MP formulas read this list; SetStats stores a fresh one from a second
        // StartingStats call.
        List<SafeStat> stats = StartingStats();
        lichDrop.SetName("Lich Drop");
        lichDrop.SetEntID(11);
        lichDrop.SetStats(StartingStats());
        // Index 0 is STR 5 and index 2 is MAG 2, per the add order in StartingStats.
        lichDrop.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        lichDrop.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return lichDrop;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 5);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 2);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 2);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 3);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 3);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 3);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
