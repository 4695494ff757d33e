/*
 * Creates a fresh Water-element SafeEntity with KamiLv 18 and seven fixed stats, deriving max HP
 * from Strength and max MP from Magick via StatCalculator; each call returns a new plain
 * SafeEntity.
 */
using System.Collections.Generic;
using UnityEngine;


public class SeaWalker : SafeEntity
{
	public static SafeEntity GetNewSeaWalker()
	{
		SafeEntity returnSeaWalker = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnSeaWalker.SetName ("Sea Walker");
		returnSeaWalker.SetEntID (18);
		returnSeaWalker.SetKamiLv (18);
		returnSeaWalker.SetEntElement (SafeWorld.Elements.Water);
		// This call builds a second stat list with the same values as statsList, which is the list
		// used for HP and MP.
		returnSeaWalker.SetStats (StartingStats ());
		returnSeaWalker.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnSeaWalker.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnSeaWalker;
	}

	/// <summary>
	/// Returns a new list in a fixed order, with Strength first and Magick third, which the factory
	/// reads as indices 0 and 2.
	/// </summary>
	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 35f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 180f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 20f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 30f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 6f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 12f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
