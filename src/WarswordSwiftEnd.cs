/*
 * Factory for the Warsword Swift End, a Greatsword SafeWeapon with no element and fixed stats,
 * built fresh on each call.
 */
using UnityEngine;

[System.Serializable]
public class WarswordSwiftEnd : SafeWeapon {


	public static SafeWeapon GetNewWarswordSwiftEnd() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Warsword Swift End");
		newWeapon.SetDescription("Though heavier than common blades, this weapon will prove deadly when animated by the dexterity of a vital swordsman.");
		newWeapon.SetID(34);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Greatsword);
		newWeapon.SetCost(1410);
		newWeapon.SetWeight(9);
		// Sharp and MaxSharp both start at 7.
		newWeapon.SetSharp(7);
		newWeapon.SetMaxSharp(7);
		newWeapon.SetDamage(32);
		return newWeapon;
	}

}
