using UnityEngine;

// Safe data class for one stat of an entity.
// The real value starts at the starting value; RefreshStats grows it by the growth rate each level.

[System.Serializable]
public class SafeStat : SafeBase {
	public enum StatTypes {
		Strength, Defense, Magick, Speed, Luck, Skill, Critical, Reputation, Armor
	}

	// MAIN DATA //
	StatTypes statType;
	float startingRealVal;
	float realVal;
	float growthRate = 1f;

	public SafeStat (StatTypes type, float startingValue) {
		statType = type;
		startingRealVal = startingValue;
		realVal = startingValue;
	}

	public SafeStat (StatTypes type, float startingValue, float growth) : this (type, startingValue) {
		growthRate = growth;
	}

	// MAIN ACCESSORIES //
	public StatTypes GetStatType () {
		return statType;
	}
	public float GetStatRealVal () {
		return realVal;
	}
	// The real value as a whole number
	public int GetStatFinalVal () {
		return Mathf.RoundToInt (realVal);
	}
	public float GetStartingRealVal () {
		return startingRealVal;
	}
	public float GetGrowthRate () {
		return growthRate;
	}
	public void SetRealVal (float val) {
		realVal = val;
	}
}
