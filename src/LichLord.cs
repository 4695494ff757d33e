/*
 * Creates a SafeEntity with fixed values. The factory sets the name, ID 13 and KamiLv 40, stores
 * stats from StartingStats, and derives max HP and max MP from STR and MAG taken by position.
 */
using System.Collections.Generic;
using UnityEngine;

public class LichLord : SafeEntity
{
    public static SafeEntity GetNewLichLord()
    {
        SafeEntity lichLord = new SafeEntity();
        // This list is read only for HP and MP; the entity stores a second list from another
        // StartingStats call, with equal values but new objects.
        List<SafeStat> stats = StartingStats();
        lichLord.SetName("Lich Lord");
        lichLord.SetEntID(13);
        lichLord.SetKamiLv(40);
        lichLord.SetStats(StartingStats());
        // stats[0] is STR 60 and stats[2] is MAG 240, so max MP here draws on a much larger input
        // than max HP.
        lichLord.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        lichLord.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        return lichLord;
    }

    public static List<SafeStat> StartingStats()
    {
        List<SafeStat> stats = new List<SafeStat>();
        SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 60);
        strength.SetName("STR");
        stats.Add(strength);
        SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 260);
        defense.SetName("DEF");
        stats.Add(defense);
        SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 240);
        magick.SetName("MAG");
        stats.Add(magick);
        SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30);
        speed.SetName("SPD");
        stats.Add(speed);
        SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 5);
        luck.SetName("LUCK");
        stats.Add(luck);
        SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 5);
        skill.SetName("SKL");
        stats.Add(skill);
        SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 20);
        critical.SetName("CRIT");
        stats.Add(critical);
        return stats;
    }
}
