/*
 * Factory for the Oceanfloor Bone: each call makes a new Water-element staff SafeWeapon, sets its
 * stats, then attaches an equip ability from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class OceanfloorBone : SafeWeapon {


	public static SafeWeapon GetNewOceanfloorBone() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Oceanfloor Bone");
		newWeapon.SetDescription("  V.  Bones from a creature who in life was acquainted with the powerful magic of the seafloor, and deeper than the seafloor. This creatures remains were found and refined by a sea witch or a powerful cleric.");
		newWeapon.SetID(46);
		newWeapon.SetElement(SafeWorld.Elements.Water);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType (SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(9812);
		newWeapon.SetSharp(5);
		newWeapon.SetMaxSharp(5);
		newWeapon.SetDamage(5);
		// The Five tier of makeNewWaterFive matches the V numeral at the start of the description,
		// as with the other staffs built in these factories.
		newWeapon.SetEquipAbility (MagicArchive.makeNewWaterFive());
		return newWeapon;
	}

}
