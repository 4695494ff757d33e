/*
 * Creates a fresh SafeEntity with a fixed identity, KamiLv 46 and seven stats, and computes max HP
 * and MP from two of those stats via StatCalculator; the result is a plain SafeEntity.
 */
using System.Collections.Generic;
using UnityEngine;


public class Ogiren : SafeEntity
{
	public static SafeEntity GetNewOgiren()
	{
		SafeEntity returnOgiren = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnOgiren.SetName ("Ogiren");
		returnOgiren.SetEntID (17);
		returnOgiren.SetKamiLv (46);
		// This is a new list from a second StartingStats call, equal in values to statsList.
		returnOgiren.SetStats (StartingStats ());
		// Index 0 is Strength (70) and index 2 is Magick (100) because of the order of the Add
		// calls in StartingStats; reordering them would change which values feed max HP and MP.
		returnOgiren.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnOgiren.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnOgiren;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 70f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 390f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 100f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 5f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 5f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 80f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
