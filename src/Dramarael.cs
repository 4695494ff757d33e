/*
 * Creates a SafeEntity with fixed values. The factory sets the name, ID 25 and KamiLv 44, stores
 * stats from StartingStats, and computes max HP and max MP from two entries by position.
 */
using System.Collections.Generic;
using UnityEngine;

public class Dramarael : SafeEntity
{
    public static SafeEntity GetNewDramarael()
    {
        SafeEntity dramarael = new SafeEntity();
        // This list is read only for HP and MP; the entity holds a second list from another
        // StartingStats call, with equal values but new objects.
        List<SafeStat> stats = StartingStats();
        dramarael.SetName("Dramarael");
        dramarael.SetEntID(25);
        dramarael.SetKamiLv(44);
        dramarael.SetStats(StartingStats());
        // stats[0] is STR 80 and stats[2] is MAG 50, by the add order in StartingStats.
        dramarael.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        dramarael.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return dramarael;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 80);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 50);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 50);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 3);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 40);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
