/*
 * Makes the Puvapi Raider Sword, a Greatsword-type SafeWeapon with no element, and returns it with
 * its stats set.
 */
using UnityEngine;

[System.Serializable]
public class PuvapiRaiderSword : SafeWeapon {


	public static SafeWeapon GetNewPuvapiRaiderSword() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Puvapi Raider Sword");
		newWeapon.SetDescription("The curve of this intimidating blade is the hallmark of desert warriors.");
		newWeapon.SetID(4);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Greatsword);
		newWeapon.SetWeight(6);
		newWeapon.SetCost(810);
		// Sharp equals MaxSharp at 8, so the sword begins fully sharp.
		newWeapon.SetSharp(8);
		newWeapon.SetMaxSharp(8);
		newWeapon.SetDamage(22);
		return newWeapon;
	}

}
