/*
 * Produces a fresh SafeEntity named Tiller with seven fixed stats and no element or KamiLv set,
 * then assigns max HP and MP computed by StatCalculator from the Strength and Magick entries.
 */
using System.Collections.Generic;
using UnityEngine;


public class Tiller : SafeEntity
{
	public static SafeEntity GetNewTiller()
	{
		SafeEntity returnTiller = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnTiller.SetName ("Tiller");
		returnTiller.SetEntID (20);
		// StartingStats is called again, so the stored list is a separate list with the same
		// values as statsList.
		returnTiller.SetStats (StartingStats ());
		returnTiller.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnTiller.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnTiller;
	}

	/// <summary>
	/// Adds seven named stats in a fixed order; GetNewTiller depends on Strength being at index 0
	/// and Magick at index 2.
	/// </summary>
	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 20f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 20f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 40f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 25f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 15f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 1f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 10f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
