/*
 * Creates a plain SafeEntity with fixed values: the name, ID 30, KamiLv 50 and the Metal element.
 * It then stores the stats from StartingStats, with max HP and max MP derived from STR and MAG.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bolfalfel : SafeEntity
{
    public static SafeEntity GetNewBolfalfel()
    {
        SafeEntity bolfalfel = new SafeEntity();
        // Used only for the HP and MP inputs; the entity stores a second list built by another
        // StartingStats call.
        List<SafeStat> stats = StartingStats();
        bolfalfel.SetName("Bolfalfel");
        bolfalfel.SetEntID(30);
        bolfalfel.SetKamiLv(50);
        bolfalfel.SetEntElement(SafeWorld.Elements.Metal);
        bolfalfel.SetStats(StartingStats());
        // stats[0] is STR 70 and stats[2] is MAG 190. These indexes hold only while StartingStats
        // adds STR first and MAG third.
        bolfalfel.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        bolfalfel.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return bolfalfel;
    }

    /// <summary>
    /// Each call builds a new list of new SafeStat objects, so separate callers never share stat
    /// instances.
    /// </summary>
    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 70);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 320);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 190);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 35);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 3);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 50);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
