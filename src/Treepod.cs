/*
 * Creates a fresh Wood-element SafeEntity with seven small fixed stats and no KamiLv set, then
 * sets max HP from Strength and max MP from Magick through StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class Treepod : SafeEntity
{
	public static SafeEntity GetNewTreepod()
	{
		SafeEntity returnTreeP = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnTreeP.SetName ("Treepod");
		returnTreeP.SetEntID (9);
		returnTreeP.SetEntElement (SafeWorld.Elements.Wood);
		// The stored list is statsList itself, so the entity and the HP and MP calls use the same
		// stat objects.
		returnTreeP.SetStats (statsList);
		// Here both inputs are 1: Strength at index 0 and Magick at index 2.
		returnTreeP.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnTreeP.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnTreeP;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 1f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 3f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 1f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 5f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 2f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 1f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		// Critical starts at zero.
		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 0f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
