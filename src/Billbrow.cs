/*
 * Creates a SafeEntity with fixed starting values. The factory sets the name and ID 23, stores the
 * list from StartingStats, and derives max HP and max MP from it; no KamiLv or element is set
 * here.
 */
using System.Collections.Generic;
using UnityEngine;

public class Billbrow : SafeEntity
{
    public static SafeEntity GetNewBillbrow()
    {
        SafeEntity billbrow = new SafeEntity();
        List<SafeStat> stats = StartingStats();
        billbrow.SetName("Billbrow");
        billbrow.SetEntID(23);
        // The same list object is stored here and read below, so the HP and MP inputs are exactly
        // the stored stats.
        billbrow.SetStats(stats);
        // Index 0 is STR 7 and index 2 is MAG 0, by the add order in StartingStats; reordering
        // those adds changes which stats feed the formulas.
        billbrow.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        billbrow.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return billbrow;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 7);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 5);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 0);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 5);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 3);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 5);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
