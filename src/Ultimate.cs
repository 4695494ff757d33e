/*
 * Creates a fresh SafeEntity named Ardenderit Beli with entity ID 24, KamiLv 50 and seven fixed
 * stats, computing max HP and MP from the Strength and Magick stats via StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class Ultimate : SafeEntity
{
	public static SafeEntity GetNewUltimate()
	{
		SafeEntity returnUlte = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnUlte.SetName ("Ardenderit Beli");
		returnUlte.SetEntID (24);
		returnUlte.SetKamiLv (50);
		// This second StartingStats call gives the entity a separate list with the same values
		// used for HP and MP.
		returnUlte.SetStats (StartingStats ());
		// The inputs here are Strength 95 at index 0 and Magick 100 at index 2.
		returnUlte.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnUlte.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnUlte;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 95f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 100f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 100f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 15f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 15f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 60f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
