/*
 * Creates a fresh Earth-element SafeEntity with seven fixed stats and no KamiLv set, then fills
 * max HP and MP from its Strength and Magick stats through StatCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


public class PebbleSoul : SafeEntity
{
	public static SafeEntity GetNewPebbleSoul()
	{
		SafeEntity returnPebbleSoul = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnPebbleSoul.SetName ("Pebble Soul");
		returnPebbleSoul.SetEntID (22);
		returnPebbleSoul.SetEntElement (SafeWorld.Elements.Earth);
		// The same list is stored on the entity and read for HP and MP below, so both see
		// identical stat objects.
		returnPebbleSoul.SetStats (statsList);
		// statsList[0] is Strength at 15 and statsList[2] is Magick at 2, following the Add order
		// in StartingStats.
		returnPebbleSoul.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnPebbleSoul.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnPebbleSoul;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 15f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 20f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 2f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 20f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 10f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 1f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		// Critical is zero, the only stat here at that value.
		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 0f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
