/*
 * Creates the Serpentine Staff: a new Fire-element staff SafeWeapon with fixed stats and an equip
 * ability drawn from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class SerpentineStaff : SafeWeapon {


	public static SafeWeapon GetNewSerpentineStaff() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Serpentine Staff");
		newWeapon.SetDescription("  I.  Warm to the touch. Fire magic binds the gold, giving this staff its unique form.");
		newWeapon.SetID(21);
		newWeapon.SetElement(SafeWorld.Elements.Fire);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(1200);
		newWeapon.SetSharp(11);
		newWeapon.SetMaxSharp(11);
		newWeapon.SetDamage(5);
		newWeapon.SetEquipAbility (MagicArchive.makeNewFireOne());
		return newWeapon;
	}
}
