/*
 * Creates the Honey Axe as a fresh Axe-type SafeWeapon with no element, setting every stat through
 * the setters that follow.
 */
using UnityEngine;

[System.Serializable]
public class HoneyAxe : SafeWeapon {


	public static SafeWeapon GetNewHoneyAxe() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Honey Axe");
		newWeapon.SetDescription("An axe fashioned from cured gold. Only a fraction of the gold's magic remains, but this large axe delivers deadly blows all the same.");
		newWeapon.SetID(7);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Axe);
		newWeapon.SetCost(500);
		newWeapon.SetWeight(8);
		// Sharp starts at its maximum of 13.
		newWeapon.SetSharp(13);
		newWeapon.SetMaxSharp(13);
		newWeapon.SetDamage(26);
		return newWeapon;
	}

}
