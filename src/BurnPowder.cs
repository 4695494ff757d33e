/*
 * Creates a new Fire-element item of staff type that carries a MagicArchive equip ability, and
 * returns it as a plain SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class BurnPowder : SafeWeapon
{
	public static SafeWeapon GetNewBurnPowder()
	{
		SafeWeapon wand = new SafeWeapon();

		wand.SetName("Burn Powder");
		wand.SetDescription("  IV.  A hearty hide sack filled with rare burn power. The power bursts into flames when thrown upon enemies.");
		wand.SetID(22);
		wand.SetElement (SafeWorld.Elements.Fire);

		wand.SetItemType(SafeItem.ItemTypes.Weapon);
		wand.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		wand.SetWeight(6);
		wand.SetCost(1980);
		// Sharp and its maximum are both zero for this item.
		wand.SetSharp(0);
		wand.SetMaxSharp(0);
		wand.SetDamage(5);
		wand.SetEquipAbility (MagicArchive.makeNewFireFour ());

		return wand;
	}
}
