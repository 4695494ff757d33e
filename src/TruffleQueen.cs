/*
 * Creates a fresh SafeEntity named Truffle Queen with KamiLv 6 and seven fixed stats, then derives
 * max HP from Strength and max MP from Magick using StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class TruffleQueen : SafeEntity
{
	public static SafeEntity GetNewTruffleQueen()
	{
		SafeEntity returnTrQ = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnTrQ.SetName ("Truffle Queen");
		returnTrQ.SetKamiLv (6);
		returnTrQ.SetEntID (6);
		// Stores statsList directly, so the entity shares its stat objects with the HP and MP
		// inputs.
		returnTrQ.SetStats (statsList);
		returnTrQ.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnTrQ.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnTrQ;
	}

	/// <summary>
	/// Each call builds new SafeStat objects in a fixed order, with Strength at index 0 and Magick
	/// at index 2, as the factory expects.
	/// </summary>
	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 20f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 51f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 20f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 20f);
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
