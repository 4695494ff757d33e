/*
 * Creates a new shortsword item with fixed stats, without setting an element or equip ability, and
 * returns it as a plain SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class ClaudianRapier : SafeWeapon
{
	public static SafeWeapon GetNewClaudianRapier()
	{
		SafeWeapon rapier = new SafeWeapon();

		rapier.SetName("Claudian Rapier");
		rapier.SetDescription("Jabbing sword with a fine blade. These swords were produced by smiths serving Claude during his uprising and brief reign.");
		rapier.SetID(3);

		rapier.SetItemType(SafeItem.ItemTypes.Weapon);
		rapier.SetWpnType(SafeWeapon.WeaponTypes.Shortsword);
		rapier.SetWeight(2);
		rapier.SetCost(424);
		rapier.SetSharp(11);
		// Equal to Sharp, so the rapier starts at its maximum of 11.
		rapier.SetMaxSharp(11);
		rapier.SetDamage(5);

		return rapier;
	}
}
