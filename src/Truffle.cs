/*
 * Creates a fresh SafeEntity named Truffle with seven fixed stats and no element or KamiLv set,
 * and sets max HP and MP from its Strength and Magick stats via StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class Truffle : SafeEntity
{
	public static SafeEntity GetNewTruffle()
	{
		SafeEntity returnTruff = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnTruff.SetName ("Truffle");
		returnTruff.SetEntID (5);
		// Stores statsList itself, the same list read for HP and MP below.
		returnTruff.SetStats (statsList);
		// Strength at index 0 is 0 here, so max HP is CalculateMaxHP's result for a zero stat;
		// Magick at index 2 is 5.
		returnTruff.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnTruff.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnTruff;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 0f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 0f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 5f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 15f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 1f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 4f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
