/*
 * Makes the Green Wand staff: a new Wood-element SafeWeapon with fixed stats plus an equip ability
 * from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class GreenWand : SafeWeapon {


	public static SafeWeapon GetNewGreenWand() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Green Wand");
		newWeapon.SetDescription("  II.  A wand crafted from a magical plant. It hums with energy and excitement.");
		newWeapon.SetID(17);
		newWeapon.SetElement(SafeWorld.Elements.Wood);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType (SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(1);
		newWeapon.SetCost(580);
		newWeapon.SetSharp(2);
		newWeapon.SetMaxSharp(2);
		newWeapon.SetDamage(5);
		// The Two tier in makeNewWoodTwo matches the II numeral at the start of the description.
		newWeapon.SetEquipAbility (MagicArchive.makeNewWoodTwo());
		return newWeapon;
	}

}
