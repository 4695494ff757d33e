/*
 * Creates a plain SafeEntity with fixed values. The factory sets the name, ID 12 and KamiLv 34,
 * stores stats from StartingStats, and derives max HP and max MP from STR and MAG.
 */
using System.Collections.Generic;
using UnityEngine;

public class DropBoss : SafeEntity
{
    public static SafeEntity GetNewDropBoss()
    {
        SafeEntity dropboss = new SafeEntity();
        // Read only for the HP and MP formulas; SetStats receives a fresh list from a second
        // StartingStats call.
        List<SafeStat> stats = StartingStats();
        dropboss.SetName("Drop Boss");
        dropboss.SetEntID(12);
        dropboss.SetKamiLv(34);
        dropboss.SetStats(StartingStats());
        // Index 0 is STR 45 and index 2 is MAG 50. DEF 200 sits at index 1 and does not feed max
        // HP, so keep the add order intact.
        dropboss.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        dropboss.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return dropboss;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 45);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 200);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 50);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 0);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 0);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 20);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
