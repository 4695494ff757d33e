/*
 * Factory for the Shepherd's Sword, a cheap Longsword SafeWeapon with no element, built fresh on
 * every call.
 */
using UnityEngine;

[System.Serializable]
public class ShepherdsSword : SafeWeapon {


	public static SafeWeapon GetNewShepherdsSword() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Shepherd's Sword");
		newWeapon.SetDescription("A worn and rather ordinary longsword. Exceedingly dull, this sword was used in the country to defend the flock.");
		newWeapon.SetID(37);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Longsword);
		newWeapon.SetWeight(3);
		newWeapon.SetCost(40);
		// Sharp and MaxSharp are 0, so this sword has no sharpness at all.
		newWeapon.SetSharp(0);
		newWeapon.SetMaxSharp(0);
		newWeapon.SetDamage(14);
		return newWeapon;
	}

}
