/*
 * Builds the Wildflower staff as a new Wood-element SafeWeapon and attaches an equip ability
 * obtained from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class Wildflower : SafeWeapon {


	public static SafeWeapon GetNewWildflower() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Wildflower");
		newWeapon.SetDescription("  III.  This staff is a living flower filled with magic. This species of flower, the shineblossom, will actually die if it isn't plucked soon after sprouting.");
		newWeapon.SetID(18);
		newWeapon.SetElement(SafeWorld.Elements.Wood);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType (SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(4);
		newWeapon.SetCost(500);
		newWeapon.SetSharp(2);
		newWeapon.SetMaxSharp(2);
		newWeapon.SetDamage(5);
		// makeNewWoodThree sits between the Green Wand's Two tier and the Thorn Wand's Four tier,
		// and it matches the III numeral in the description.
		newWeapon.SetEquipAbility (MagicArchive.makeNewWoodThree());
		return newWeapon;
	}

}
