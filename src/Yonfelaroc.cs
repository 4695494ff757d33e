/*
 * Factory for Yonfelaroc, a Greatsword SafeWeapon with no element and a weight of 45, created as a
 * new object on every call.
 */
using UnityEngine;

[System.Serializable]
public class Yonfelaroc : SafeWeapon {


	public static SafeWeapon GetNewYonfelaroc() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Yonfelaroc");
		newWeapon.SetDescription("Sword of the legendary warlord Barkannon. The only sword of its kind. It requires great strength to wield, as all of Barkannon's weapons did.");
		newWeapon.SetID(41);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Greatsword);
		newWeapon.SetWeight(45);
		newWeapon.SetCost(4506);
		// Sharp equals MaxSharp at 23, so the sword starts fully sharp.
		newWeapon.SetSharp(23);
		newWeapon.SetMaxSharp(23);
		newWeapon.SetDamage(38);
		return newWeapon;
	}
}
