/*
 * Builds a new Shortsword-type SafeWeapon whose display name, Puvapi Shortsword, differs from the
 * class name; it has no element and fixed stats.
 */
using UnityEngine;

[System.Serializable]
public class PuvapiShortsSword : SafeWeapon {


	public static SafeWeapon GetNewPuvapiShortsSword() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Puvapi Shortsword");
		newWeapon.SetDescription("A curved shortsword that a Puvapi commoner might use to protect their family or food.");
		newWeapon.SetID(11);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Shortsword);
		newWeapon.SetWeight(3);
		newWeapon.SetCost(310);
		// Sharp and MaxSharp both start at 9.
		newWeapon.SetSharp(9);
		newWeapon.SetMaxSharp(9);
		newWeapon.SetDamage(14);
		return newWeapon;
	}

}
