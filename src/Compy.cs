/*
 * Creates a plain SafeEntity, not a Compy instance, with fixed values. The factory sets the name
 * and ID 3, stores the StartingStats list, and derives max HP and max MP from it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Compy : SafeEntity
{
    public static SafeEntity GetNewCompy()
    {
        SafeEntity compy = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        compy.SetName("Compsognathus");
        compy.SetEntID(3);
        // One list serves both storage and the formulas below, so the stored stats match the HP
        // and MP inputs.
        compy.SetStats(stats);
        // By add order, stats[0] is STR 1 and stats[2] is MAG 1; moving those adds would feed
        // other stats into the formulas.
        compy.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        compy.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return compy;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 1);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 1);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 1);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 2);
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
