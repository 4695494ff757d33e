/*
 * Creates a new Fire-element staff with fixed stats and a MagicArchive equip ability, and returns
 * it as a plain SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class DevelmeronScrew : SafeWeapon
{
	public static SafeWeapon GetNewDevelmeronScrew()
	{
		SafeWeapon screw = new SafeWeapon();

		screw.SetName("Develmeron Screw");
		screw.SetDescription("  IV.  Screws like these are used by the Develmeron in their torture machines. Their fire magic helps to superheat the victim. Wielded with skill, it is a dangerous magical staff like any other.");
		screw.SetID(47);
		screw.SetElement (SafeWorld.Elements.Fire);

		screw.SetItemType(SafeItem.ItemTypes.Weapon);
		screw.SetWpnType(SafeWeapon.WeaponTypes.Staff);
		screw.SetWeight(4);
		screw.SetCost(9512);
		// Sharp and MaxSharp are both 4, so it starts at its maximum.
		screw.SetSharp(4);
		screw.SetMaxSharp(4);
		screw.SetDamage(5);
		// The ability is attached once, at creation, from the MagicArchive factory call.
		screw.SetEquipAbility (MagicArchive.makeNewFireThree ());

		return screw;
	}
}
