/*
 * Creates a fresh SafeEntity named Wifferal with KamiLv 30 and seven fixed stats, then assigns max
 * HP from Strength and max MP from Magick through StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class Wifferal : SafeEntity
{
	public static SafeEntity GetNewWifferal()
	{
		SafeEntity returnWIff = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnWIff.SetName ("Wifferal");
		returnWIff.SetEntID (8);
		returnWIff.SetKamiLv (30);
		// Passes statsList itself, so the stored stats and the HP and MP inputs are the same
		// objects.
		returnWIff.SetStats (statsList);
		returnWIff.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnWIff.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnWIff;
	}

	/// <summary>
	/// Adds seven named stats in a fixed order; moving Strength or Magick away from indices 0 and 2
	/// would change the values GetNewWifferal reads.
	/// </summary>
	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 45f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 160f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 20f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 1f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 70f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
