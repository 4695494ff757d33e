/*
 * Creates a new Fire-element broadsword with fixed stats and no equip ability, returned as a plain
 * SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class DevelmeronSlasher : SafeWeapon
{
	/// <summary>
	/// Callers must use the shortened name GetNewDevSlasher, which does not match the class name.
	/// </summary>
	public static SafeWeapon GetNewDevSlasher()
	{
		SafeWeapon sword = new SafeWeapon();

		sword.SetName("Develmeron Slasher");
		sword.SetDescription("Light sword forged for the Develmeron armies, and commonly wielded by foot soldiers in service to their evil. The blade still burns from the Develmeron forge.");
		sword.SetID(25);

		sword.SetItemType(SafeItem.ItemTypes.Weapon);
		sword.SetWpnType(SafeWeapon.WeaponTypes.Broadsword);
		sword.SetElement (SafeWorld.Elements.Fire);

		sword.SetWeight(5);
		sword.SetCost(500);
		sword.SetSharp(12);
		// Equal to Sharp, so the sword starts at its maximum of 12.
		sword.SetMaxSharp(12);
		sword.SetDamage(21);

		return sword;
	}
}
