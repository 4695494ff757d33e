/*
 * Creates the Ocean Brace, a Water-element staff SafeWeapon, and gives it an equip ability from
 * MagicArchive before returning it.
 */
using UnityEngine;

[System.Serializable]
public class OceanBrace : SafeWeapon {


	public static SafeWeapon GetNewOceanBrace() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Ocean Brace");
		newWeapon.SetDescription("  III.  This wand lets its bearer walk upon the water's surface.");
		newWeapon.SetID(9);
		newWeapon.SetElement(SafeWorld.Elements.Water);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType (SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(500);
		newWeapon.SetSharp(1);
		newWeapon.SetMaxSharp(1);
		newWeapon.SetDamage(5);
		// The Three tier of makeNewWaterThree matches the III numeral at the head of the
		// description.
		newWeapon.SetEquipAbility (MagicArchive.makeNewWaterThree());
		return newWeapon;
	}

}
