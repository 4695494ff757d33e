/*
 * Creates a SafeEntity with fixed starting values. The factory sets the name, ID 2, KamiLv 1 and
 * the Earth element, stores the list built by StartingStats, and computes max HP and max MP from
 * that list by fixed positions.
 */
using System.Collections.Generic;
using UnityEngine;

public class ColumnFace : SafeEntity
{
    public static SafeEntity GetNewColumnFace()
    {
        SafeEntity columnFace = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        columnFace.SetName("Column Face");
        columnFace.SetEntID(2);
        columnFace.SetKamiLv(1);
        columnFace.SetEntElement(SafeWorld.Elements.Earth);
        // The stored list is the same object read below, so stored stats and the HP and MP inputs
        // cannot differ.
        columnFace.SetStats(stats);
        // Index 0 is STR 1 and index 2 is MAG 1, set by the add order in StartingStats; changing
        // that order changes these inputs.
        columnFace.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        columnFace.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return columnFace;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 1);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 0);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 1);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 10);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 10);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 1);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 0);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
