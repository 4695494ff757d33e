/*
 * Factory for the Hot Sands Blade: a new Longsword SafeWeapon tagged with the Fire element,
 * returned with its stats already filled in.
 */
using UnityEngine;

[System.Serializable]
public class HotSandsBlade : SafeWeapon {


	public static SafeWeapon GetNewHotSandsBlade() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Hot Sands Blade");
		newWeapon.SetDescription("A longsword imbued with the power of fire. It bears the mark of a desert smith.");
		newWeapon.SetID(14);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Longsword);
		newWeapon.SetElement(SafeWorld.Elements.Fire);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(990);
		// Sharp equals MaxSharp, so the blade is handed out fully sharp.
		newWeapon.SetSharp(10);
		newWeapon.SetMaxSharp(10);
		newWeapon.SetDamage(28);
		return newWeapon;
	}

}
