/*
 * Creates a SafeEntity with fixed starting values. The factory sets the name, ID 4 and the Fire
 * element, stores the StartingStats list, and derives max HP and max MP from that same list.
 */
using System.Collections.Generic;
using UnityEngine;

public class FireFace : SafeEntity
{
    public static SafeEntity GetNewFireFace()
    {
        SafeEntity fireFace = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        fireFace.SetName("Fire Face");
        fireFace.SetEntID(4);
        fireFace.SetEntElement(SafeWorld.Elements.Fire);
        // This is the same list object read below, so the stored stats equal the HP and MP inputs.
        fireFace.SetStats(stats);
        // By the add order in StartingStats, stats[0] is STR 15 and stats[2] is MAG 15.
        fireFace.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        fireFace.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return fireFace;
    }

    /// <summary>
    /// Each call returns a new list of new SafeStat objects in the order STR, DEF, MAG, SPD, LUCK,
    /// SKL, CRIT.
    /// </summary>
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
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 25);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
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
