// Safe data class that describes a weapon. Each weapon class builds one through its GetNew... function.

[System.Serializable]
public class SafeWeapon : SafeItem {
	public enum WeaponTypes {
		Broadsword, Shortsword, Longsword, Greatsword, Knife, Axe, Hammer, Polearm, Staff
	}

	// MAIN DATA //
	WeaponTypes wpnType;
	/// <summary>
	/// These fields go to disk inside the weapon lists that Saving writes with BinaryFormatter, so
	/// renaming, retyping or adding a field can stop older save slots from loading.
	/// </summary>
	int weight;
	int sharp;
	int maxSharp;
	int damage;
	/// <summary>
	/// A weapon whose builder never calls SetElement keeps None.
	/// </summary>
	SafeWorld.Elements element = SafeWorld.Elements.None;
	SafeWorld.Materials material;
	SafeAbility equipAbility;

	// MAIN ACCESSORIES //
	public WeaponTypes GetWpnType () {
		return wpnType;
	}
	public int GetEqpWeight () {
		return weight;
	}
	public int GetWpnSharp () {
		return sharp;
	}
	public int GetWpnMaxSharp () {
		return maxSharp;
	}
	/// <summary>
	/// CalculateAttackDamage adds this to STR for the weapon in hand one: STR 5 with damage 3
	/// against DEF 2 gives 6.
	/// </summary>
	public int GetWpnDamage () {
		return damage;
	}
	public SafeWorld.Elements GetEqpElement () {
		return element;
	}
	public SafeWorld.Materials GetEqpMaterial () {
		return material;
	}
	public SafeAbility CopyEqpAbility () {
		return ObjectCopier.Clone (equipAbility);
	}
	public void SetWpnType (WeaponTypes val) {
		wpnType = val;
	}
	public void SetWeight (int val) {
		weight = val;
	}
	/// <summary>
	/// The value is stored as given; nothing here keeps sharp at or below maxSharp.
	/// </summary>
	public void SetSharp (int val) {
		sharp = val;
	}
	public void SetMaxSharp (int val) {
		maxSharp = val;
	}
	public void SetDamage (int val) {
		damage = val;
	}
	public void SetElement (SafeWorld.Elements val) {
		element = val;
	}
	public void SetEquipAbility (SafeAbility val) {
		equipAbility = val;
	}
}
