/*
 * Makes the Thorn Wand, a Wood-element staff SafeWeapon with fixed stats and an equip ability
 * taken from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class ThornWand : SafeWeapon {


	public static SafeWeapon GetNewThornWand() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Thorn Wand");
		newWeapon.SetDescription("  IV.  Powerful wand covered in sharp thorns. Quite delicate amongst magical weapons.");
		newWeapon.SetID(19);
		newWeapon.SetElement(SafeWorld.Elements.Wood);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(1);
		newWeapon.SetCost(930);
		newWeapon.SetSharp(12);
		newWeapon.SetMaxSharp(12);
		newWeapon.SetDamage(7);
		// The Four tier of makeNewWoodFour matches the IV numeral at the start of the description.
		newWeapon.SetEquipAbility (MagicArchive.makeNewWoodFour());
		return newWeapon;
	}

}
