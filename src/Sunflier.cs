/*
 * Creates a fresh SafeEntity with seven fixed stats, setting neither element nor KamiLv, and
 * computes max HP and MP from its Strength and Magick stats via StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class Sunflier : SafeEntity
{
	public static SafeEntity GetNewSunflier()
	{
		SafeEntity returnSunflier = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnSunflier.SetName ("Sunflier");
		returnSunflier.SetEntID (16);
		returnSunflier.SetStats (StartingStats ());
		// statsList[0] is Strength at 1 and statsList[2] is Magick at 8, fixed by the Add order in
		// StartingStats; the stats stored on the entity come from a separate call with equal
		// values.
		returnSunflier.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnSunflier.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnSunflier;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 1f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 0f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 8f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 5f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 0f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 2f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
