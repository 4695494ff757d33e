/*
 * Builds the Nomad's Talisman staff: a new Earth-element SafeWeapon with fixed stats and an equip
 * ability supplied by MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class NomadsTalisman : SafeWeapon {


	public static SafeWeapon GetNewNomadsTalisman() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Nomad's Talisman");
		newWeapon.SetDescription("  III.  Talismans like these were used by certain nomads who dabbled in magic. They way they are created is mysterious to outsiders.");
		newWeapon.SetID(43);
		newWeapon.SetElement(SafeWorld.Elements.Earth);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType (SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(150);
		newWeapon.SetSharp(5);
		newWeapon.SetMaxSharp(5);
		newWeapon.SetDamage(5);
		// The ability comes from makeNewEarthThree, which matches the III numeral that leads the
		// description, and it is requested on every call.
		newWeapon.SetEquipAbility (MagicArchive.makeNewEarthThree());
		return newWeapon;
	}

}
