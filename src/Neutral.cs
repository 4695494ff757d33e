/*
 * Builds a fresh SafeEntity with a fixed name, ID, KamiLv and seven starting stats, and sets no
 * element. Max HP comes from the Strength stat and max MP from the Magick stat, both through
 * StatCalculator. The result is a plain SafeEntity, not a Neutral.
 */
using System.Collections.Generic;
using UnityEngine;


public class Neutral : SafeEntity
{
	public static SafeEntity GetNewNeutral()
	{
		SafeEntity returnNeutral = new SafeEntity();

		List<SafeStat> statsList = StartingStats();

		returnNeutral.SetName ("Neutracorpis");
		returnNeutral.SetEntID (26);
		returnNeutral.SetKamiLv (46);
		// StartingStats runs again here, so the entity holds a second list with the same values as
		// statsList, which feeds the HP and MP lines below.
		returnNeutral.SetStats (StartingStats ());
		returnNeutral.SetMaxHP (StatCalculator.CalculateMaxHP(statsList [0]));
		returnNeutral.SetMaxMP (StatCalculator.CalculateMaxMP(statsList [2]));

		return returnNeutral;
	}

	public static List<SafeStat> StartingStats()
	{
		List<SafeStat> startingStats = new List<SafeStat>();

		SafeStat strength = new SafeStat(SafeStat.StatTypes.Strength, 85f);
		strength.SetName("STR");
		startingStats.Add(strength);

		SafeStat defense = new SafeStat(SafeStat.StatTypes.Defense, 65f);
		defense.SetName("DEF");
		startingStats.Add(defense);

		SafeStat magick = new SafeStat(SafeStat.StatTypes.Magick, 65f);
		magick.SetName("MAG");
		startingStats.Add(magick);

		SafeStat speed = new SafeStat(SafeStat.StatTypes.Speed, 30f);
		speed.SetName("SPD");
		startingStats.Add(speed);

		SafeStat luck = new SafeStat(SafeStat.StatTypes.Luck, 4f);
		luck.SetName("LUCK");
		startingStats.Add(luck);

		SafeStat skill = new SafeStat(SafeStat.StatTypes.Skill, 4f);
		skill.SetName("SKL");
		startingStats.Add(skill);

		SafeStat critical = new SafeStat(SafeStat.StatTypes.Critical, 50f);
		critical.SetName("CRIT");
		startingStats.Add(critical);

		return startingStats;
	}
}
