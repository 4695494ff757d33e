/*
 * Builds the Dipfthurian Blade: a static factory creates a base SafeWeapon, not an instance of
 * this class, and fills in fixed shortsword stats through setters.
 */
using UnityEngine;

[System.Serializable]
public class DipfthurianBlade : SafeWeapon {


	public static SafeWeapon GetNewDipfthurianBlade() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Dipfthurian Blade");
		newWeapon.SetDescription("The sorcerer Flurthanim bred with an entity beneath the Haageth mountains and their offspring began the Dipfthurian line. A handful of blades were crafted from the cursed lode which the Dipfthurians guarded.");
		newWeapon.SetID(38);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Shortsword);
		newWeapon.SetWeight(3);
		newWeapon.SetCost(10000);
		// Sharp equals MaxSharp, so the blade starts fully sharp.
		newWeapon.SetSharp(20);
		newWeapon.SetMaxSharp(20);
		newWeapon.SetDamage(35);
		return newWeapon;
	}
}
