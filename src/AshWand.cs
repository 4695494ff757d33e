/*
 * Builds a new Wood-element staff with fixed stats and a MagicArchive equip ability, returned as a
 * plain SafeWeapon rather than an AshWand.
 */
using UnityEngine;

[System.Serializable]
public class AshWand : SafeWeapon
{
	public static SafeWeapon GetNewAshWand()
	{
		SafeWeapon wand = new SafeWeapon();

		wand.SetName("Ash Wand");
		wand.SetDescription("  I.  Wand casting the power of the ash, wrought from a branch of the same.");
		wand.SetID(8);
		wand.SetElement (SafeWorld.Elements.Wood);

		wand.SetItemType(SafeItem.ItemTypes.Weapon);
		wand.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		wand.SetWeight(2);
		wand.SetCost(780);
		wand.SetSharp(1);
		// Matches Sharp, so the wand starts at its maximum.
		wand.SetMaxSharp(1);
		wand.SetDamage(5);
		wand.SetEquipAbility (MagicArchive.makeNewWoodOne ());

		return wand;
	}
}
