/*
 * Creates a SafeEntity with fixed values. The factory sets the name, ID 27 and the Wood element,
 * stores stats from StartingStats, and computes max HP and max MP from STR and MAG by position.
 */
using System.Collections.Generic;
using UnityEngine;

public class Flitburuba : SafeEntity
{
    public static SafeEntity GetNewFlitburuba()
    {
        SafeEntity flit = new SafeEntity();
        // Used only for the HP and MP inputs; the entity stores another list built by a second
        // StartingStats call, with equal values.
        List<SafeStat> stats = StartingStats();
        flit.SetName("Flitburuba");
        flit.SetEntID(27);
        flit.SetEntElement(SafeWorld.Elements.Wood);
        flit.SetStats(StartingStats());
        // stats[0] is STR 5 and stats[2] is MAG 2; DEF 30 at index 1 plays no part in max HP here.
        flit.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        flit.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return flit;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 5);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 30);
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
