/*
 * Factory for the Trusty Blade, a Broadsword SafeWeapon with no element, created anew on each
 * call.
 */
using UnityEngine;

[System.Serializable]
public class TrustyBlade : SafeWeapon {


	public static SafeWeapon GetNewTrustyBlade() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Trusty Blade");
		newWeapon.SetDescription("A practical, well-made sword designed to be effective but not flashy.");
		newWeapon.SetID(5);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Broadsword);
		newWeapon.SetWeight(3);
		newWeapon.SetCost(450);
		// Sharp starts at its maximum of 5.
		newWeapon.SetSharp(5);
		newWeapon.SetMaxSharp(5);
		newWeapon.SetDamage(10);
		return newWeapon;
	}

}
