/*
 * Factory for the Everbrand: it creates a new SafeWeapon on each call, sets fixed polearm stats
 * and tags it with the Fire element.
 */
using UnityEngine;

[System.Serializable]
public class Everbrand : SafeWeapon {


	public static SafeWeapon GetNewEverbrand() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Everbrand");
		newWeapon.SetDescription("A weapon of sorts legendary to blacksmiths, the Everbrand is always red-hot. No other un-cooling metal is known to exist.");
		newWeapon.SetID(13);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Polearm);
		newWeapon.SetElement(SafeWorld.Elements.Fire);
		newWeapon.SetWeight(5);
		newWeapon.SetCost(5000);
		// Sharp and MaxSharp are both 0, so this weapon has no sharpness at all.
		newWeapon.SetSharp(0);
		newWeapon.SetMaxSharp(0);
		newWeapon.SetDamage(29);
		return newWeapon;
	}

}
