/*
 * Creates the Giant's Lancehead as a new SafeWeapon typed Greatsword despite its name, with fixed
 * cost, weight and damage and no element.
 */
using UnityEngine;

[System.Serializable]
public class GiantsLancehead : SafeWeapon {


	public static SafeWeapon GetNewGiantsLancehead() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Giant's Lancehead");
		newWeapon.SetDescription("A relic from an age when the giants still walked these lands! This was once the head of a giant warrior's lance.");
		newWeapon.SetID(10);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Greatsword);
		newWeapon.SetCost(2780);
		newWeapon.SetWeight(18);
		// Sharp starts equal to MaxSharp, so the weapon is handed out fully sharp.
		newWeapon.SetSharp(8);
		newWeapon.SetMaxSharp(8);
		newWeapon.SetDamage(35);
		return newWeapon;
	}

}
