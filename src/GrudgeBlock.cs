/*
 * Creates a plain SafeEntity with fixed values. The factory sets the display name, ID 21 and the
 * Metal element, stores stats from StartingStats, and derives max HP and max MP from STR and MAG.
 */
using System.Collections.Generic;
using UnityEngine;

public class GrudgeBlock : SafeEntity
{
    public static SafeEntity GetNewGrudgeBlock()
    {
        SafeEntity block = new SafeEntity();
        // Read only for HP and MP; the stored stats come from a second StartingStats call and are
        // different objects with the same values.
        List<SafeStat> stats = StartingStats();
        block.SetName("Grudge Bolt");
        block.SetEntID(21);
        block.SetEntElement(SafeWorld.Elements.Metal);
        block.SetStats(StartingStats());
        // stats[0] is STR 25 and stats[2] is MAG 2, by add order; high SPD 40 and CRIT 55 do not
        // enter these formulas.
        block.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        block.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return block;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 25);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 25);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 2);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 40);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 15);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 55);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
