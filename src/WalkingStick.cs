/*
 * Builds the Walking Stick, an Earth-element staff SafeWeapon with zero sharpness, and attaches an
 * equip ability from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class WalkingStick : SafeWeapon {


	public static SafeWeapon GetNewWalkingStick() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Walking Stick");
		newWeapon.SetDescription("  II.  This staff bears the appearance of a simple walking stick, and indeed it began life as one. A magic user cared for this staff and eventually it radiated Earth's magic.");
		newWeapon.SetID(44);
		newWeapon.SetElement(SafeWorld.Elements.Earth);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType (SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(6);
		newWeapon.SetCost(110);
		newWeapon.SetSharp(0);
		newWeapon.SetMaxSharp(0);
		newWeapon.SetDamage(5);
		// The Two tier of makeNewEarthTwo matches the II numeral that opens the description; the
		// Nomad's Talisman uses the Three tier of the same element.
		newWeapon.SetEquipAbility (MagicArchive.makeNewEarthTwo());
		return newWeapon;
	}

}
