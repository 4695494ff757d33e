/*
 * Builds the Hunter Trident, a Polearm SafeWeapon with no element; each call constructs and
 * returns its own object.
 */
using UnityEngine;

[System.Serializable]
public class HunterTrident : SafeWeapon {


	public static SafeWeapon GetNewHunterTrident() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Hunter Trident");
		newWeapon.SetDescription("Though this trident appears golden, it is fashioned from an exceedingly hard coral that lives on the seafloor. Lobstro hunters master weapons like these.");
		newWeapon.SetID(15);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Polearm);
		newWeapon.SetWeight(5);
		newWeapon.SetCost(120);
		// Current and maximum sharpness both start at 11.
		newWeapon.SetSharp(11);
		newWeapon.SetMaxSharp(11);
		newWeapon.SetDamage(22);
		return newWeapon;
	}

}
