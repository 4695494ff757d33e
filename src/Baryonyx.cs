/*
 * Creates a SafeEntity with fixed starting values. The factory sets the name, ID 29 and KamiLv 14,
 * stores the seven stats from StartingStats, and derives max HP and max MP from two of those
 * stats.
 */
using System.Collections.Generic;
using UnityEngine;

public class Baryonyx : SafeEntity
{
    public static SafeEntity GetNewBaryonyx()
    {
        SafeEntity baryonyx = new SafeEntity();
        // This list is read only for the HP and MP formulas. SetStats gets a separate list from a
        // second StartingStats call, which has the same values but different objects.
        List<SafeStat> stats = StartingStats();
        baryonyx.SetName("Baryonyx");
        baryonyx.SetEntID(29);
        baryonyx.SetKamiLv(14);
        baryonyx.SetStats(StartingStats());
        // These indexes depend on the add order in StartingStats: index 0 is STR (20) and index 2
        // is MAG (50), which feed max HP and max MP.
        baryonyx.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        baryonyx.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return baryonyx;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 20);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 62);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 50);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 6);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 4);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 20);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
