/*
 * Creates a new shortsword item with fixed stats, without setting an element or equip ability, and
 * returns it as a plain SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class CeremonialBlade : SafeWeapon
{
	public static SafeWeapon GetNewCeremonialBlade()
	{
		SafeWeapon sword = new SafeWeapon();

		sword.SetName("Ceremonial Blade");
		sword.SetDescription("Swords like this one are rarely used and only a few need be smithed. It is finely wrought from common metals.");
		sword.SetID(48);

		sword.SetItemType(SafeItem.ItemTypes.Weapon);
		sword.SetWpnType(SafeWeapon.WeaponTypes.Shortsword);
		sword.SetCost(640);
		sword.SetWeight(5);
		sword.SetSharp(9);
		// Equal to Sharp, so the blade starts full at 9.
		sword.SetMaxSharp(9);
		sword.SetDamage(20);

		return sword;
	}
}
