/*
 * Creates a fresh SafeEntity named Triceratops with entity ID 1 and seven fixed stats, sets no
 * element or KamiLv, and takes max HP and MP from StatCalculator using Strength and Magick.
 */
using System.Collections.Generic;
using UnityEngine;


public class Trike : SafeEntity
{
	public static SafeEntity GetNewTrike()
	{
		SafeEntity returnTrike = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnTrike.SetName ("Triceratops");
		returnTrike.SetEntID (1);
		// A second StartingStats call supplies the stored list; its values equal those in
		// statsList.
		returnTrike.SetStats (StartingStats ());
		returnTrike.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		// Magick is 0 for this entity, so max MP is whatever CalculateMaxMP yields for a zero
		// stat.
		returnTrike.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnTrike;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 15f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 3f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 0f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 25f);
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
