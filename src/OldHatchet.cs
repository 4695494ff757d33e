/*
 * Builds the Old Hatchet, a cheap Axe-type SafeWeapon with no element, as a new object on each
 * call.
 */
using UnityEngine;

[System.Serializable]
public class OldHatchet : SafeWeapon {


	public static SafeWeapon GetNewOldHatchet() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Old Hatchet");
		newWeapon.SetDescription("An ordinary hatchet for splitting wood. It has grown quite weak from the time since it was new. In a pinch, it could help one defend oneself.");
		newWeapon.SetID(35);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Axe);
		newWeapon.SetWeight(3);
		newWeapon.SetCost(14);
		// Sharp starts at its low maximum of 3.
		newWeapon.SetSharp(3);
		newWeapon.SetMaxSharp(3);
		newWeapon.SetDamage(12);
		return newWeapon;
	}

}
