/*
 * Builds a fresh Wood-element SafeEntity named Sprite with seven low fixed stats, then uses
 * StatCalculator to set max HP from Strength and max MP from Magick.
 */
using System.Collections.Generic;
using UnityEngine;


public class SpriteEnt : SafeEntity
{
	public static SafeEntity GetNewSprite()
	{
		SafeEntity returnSprite = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnSprite.SetName ("Sprite");
		returnSprite.SetEntID (28);
		returnSprite.SetEntElement (SafeWorld.Elements.Wood);
		// StartingStats runs a second time here, giving the entity its own list whose values match
		// the statsList used below.
		returnSprite.SetStats (StartingStats ());
		// For this entity the HP input is Strength 6 and the MP input is Magick 2.
		returnSprite.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnSprite.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnSprite;
	}

	/// <summary>
	/// Each call allocates new SafeStat objects, so entities never share stat instances through
	/// this method.
	/// </summary>
	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 6f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 0f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 2f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 3f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 1f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 3f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 3f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
