/*
 * Holds the data for one player ability: an id, an ability type, a cost, an element, a power, a
 * rank and a use message. Each field has a plain getter and setter. The name, description and
 * random-number state come from SafeBase, and the class is marked serializable.
 */
using UnityEngine;

// Special attacks and effect magick for player

[System.Serializable]
public class SafeAbility : SafeBase {
	public enum AbilityTypes {
		DamageMagick, HealMagick, EffectMagick, SpecialMove
	}

	// MAIN DATA //
	int abID;
	AbilityTypes abType;
	/// <summary>
	/// Without a setter call, an ability starts with cost 1, power 5, rank 1 and an empty use
	/// message. The setters accept any value without checking it.
	/// </summary>
	int abCost = 1;
	SafeWorld.Elements abElement;

	int power = 5;
	int rank = 1;

	string useMessage = string.Empty;

	// MAIN ACCESSORIES //
	public int GetAbID () {
		return abID;
	}
	public AbilityTypes GetAbType () {
		return abType;
	}
	public int GetCost () {
		return abCost;
	}
	public SafeWorld.Elements GetElement () {
		return abElement;
	}
	public int GetPower () {
		return power;
	}
	public int GetRank () {
		return rank;
	}
	public string GetUseMessage () {
		return useMessage;
	}
	public void SetAbID (int val) {
		abID = val;
	}
	public void SetAbType (AbilityTypes val) {
		abType = val;
	}
	public void SetCost (int val) {
		abCost = val;
	}

	public void SetElement (SafeWorld.Elements val) {
		abElement = val;
	}
	public void SetPower (int val) {
		power = val;
	}
	public void SetRank (int val) {
		rank = val;
	}

	public void SetUseMessage (string val) {
		useMessage = val;
	}
}
