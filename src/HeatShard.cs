/*
 * Builds the Heat Shard, a Fire-element staff SafeWeapon whose stats are set one by one and which
 * carries an equip ability from MagicArchive.
 */
using UnityEngine;

[System.Serializable]
public class HeatShard : SafeWeapon {


	public static SafeWeapon GetNewHeatShard() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Heat Shard");
		newWeapon.SetDescription("  V.  This hunk of crystal is hot to the touch. It contains a flame of incredible power.");
		newWeapon.SetID(20);
		newWeapon.SetElement(SafeWorld.Elements.Fire);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		newWeapon.SetWeight(9);
		newWeapon.SetCost(7960);
		newWeapon.SetSharp(6);
		newWeapon.SetMaxSharp(6);
		newWeapon.SetDamage(5);
		// The Five tier of makeNewFireFive lines up with the V numeral that opens the description.
		newWeapon.SetEquipAbility (MagicArchive.makeNewFireFive());
		return newWeapon;
	}

}
