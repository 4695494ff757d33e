/*
 * Builds the Force Rod staff as a fresh SafeWeapon with fixed stats and the Metal element, then
 * attaches an equip ability taken from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class ForceRod : SafeWeapon {


	public static SafeWeapon GetNewForceRod() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Force Rod");
		newWeapon.SetDescription("  IV.  This weapon was crafted by Bal Feldonwe, legendary alchemist and creator of Bolfalfel, guardian of the Dwaluf canyon. Metal magic is zooming around inside the chamber of its headpiece.");
		newWeapon.SetID(45);
		newWeapon.SetElement(SafeWorld.Elements.Metal);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(8422);
		newWeapon.SetSharp(8);
		newWeapon.SetMaxSharp(8);
		newWeapon.SetDamage(5);
		// The ability is fetched on every call, and its Four tier matches the IV numeral that
		// leads the description text.
		newWeapon.SetEquipAbility (MagicArchive.makeNewMetalFour());
		return newWeapon;
	}

}
