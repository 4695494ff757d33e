/*
 * Creates a new Fire-element greatsword with fixed stats and no equip ability, returned as a plain
 * SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class DevelmeronHeavyblade : SafeWeapon
{
	public static SafeWeapon GetNewDevHeavyblade()
	{
		SafeWeapon blade = new SafeWeapon();

		blade.SetName("Develmeron Heavyblade");
		blade.SetDescription ("Flaming sword weilded by powerful Develmeron.");
		blade.SetID(12);
		blade.SetItemType(SafeItem.ItemTypes.Weapon);
		blade.SetWpnType(SafeWeapon.WeaponTypes.Greatsword);
		blade.SetElement (SafeWorld.Elements.Fire);

		blade.SetWeight(4);
		blade.SetCost(1200);
		blade.SetSharp(8);
		// Equal to Sharp, so the blade starts at its maximum of 8.
		blade.SetMaxSharp(8);
		blade.SetDamage(21);

		return blade;
	}
}
