/*
 * Factory that returns a fresh Giussyan Halberd on each call: a plain SafeWeapon of Polearm type,
 * with no element and its stats set through setters.
 */
using UnityEngine;

[System.Serializable]
public class GiussyanHalberd : SafeWeapon {


	public static SafeWeapon GetNewGiussyanHalberd() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Giussyan Halberd");
		newWeapon.SetDescription("Halberds like this were particular to a generation of Giussyan guards who were depicted in their downtime using polearms to cut fruit from trees.");
		newWeapon.SetID(33);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Polearm);
		newWeapon.SetCost(340);
		newWeapon.SetWeight(6);
		// Current sharpness starts at the maximum of 9.
		newWeapon.SetSharp(9);
		newWeapon.SetMaxSharp(9);
		newWeapon.SetDamage(22);
		return newWeapon;
	}

}
