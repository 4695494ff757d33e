/*
 * Builds the Shock Rod, a Metal-element staff SafeWeapon whose stats are set here and whose equip
 * ability comes from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class ShockRod : SafeWeapon {


	public static SafeWeapon GetNewShockRod() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Shock Rod");
		newWeapon.SetDescription("  III.  Staff designed to enhance metal's ability to store energy charges. It delivers a jarring shock when its magic hits.");
		newWeapon.SetID(30);
		newWeapon.SetElement(SafeWorld.Elements.Metal);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(2200);
		newWeapon.SetSharp(4);
		newWeapon.SetMaxSharp(4);
		newWeapon.SetDamage(5);
		// The Three tier of makeNewMetalThree matches the III numeral leading the description; the
		// Force Rod uses the Four tier instead.
		newWeapon.SetEquipAbility(MagicArchive.makeNewMetalThree());
		return newWeapon;
	}
}
