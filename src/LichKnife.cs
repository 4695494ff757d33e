/*
 * Makes the Lich Knife: a Knife-type SafeWeapon with a very high cost, high sharpness and damage
 * set to only 1.
 */
using UnityEngine;

[System.Serializable]
public class LichKnife : SafeWeapon {


	public static SafeWeapon GetNewLichKnife() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Lich Knife");
		newWeapon.SetDescription("The weapon of a Lich who could not sustain itself and passed into the void. Its knife is fading too.");
		newWeapon.SetID(26);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Knife);
		newWeapon.SetWeight(1);
		newWeapon.SetCost(8000000);
		// Sharp begins at its maximum of 39.
		newWeapon.SetSharp(39);
		newWeapon.SetMaxSharp(39);
		newWeapon.SetDamage(1);
		return newWeapon;
	}
}
