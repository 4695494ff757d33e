/*
 * Creates a new knife item with fixed low stats, without setting an element or equip ability, and
 * returns it as a plain SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class DinnerKnife : SafeWeapon
{
	public static SafeWeapon GetNewDinnerKnife()
	{
		SafeWeapon knife = new SafeWeapon();

		knife.SetName("Dinner Knife");
		knife.SetDescription("An ordinary knife that one might use to cut their food at dinner. If only times of such civility could return to the land.");
		knife.SetID(40);

		knife.SetItemType(SafeItem.ItemTypes.Weapon);
		knife.SetWpnType(SafeWeapon.WeaponTypes.Knife);
		knife.SetWeight(1);
		knife.SetCost(10);
		knife.SetSharp(2);
		// Equal to Sharp, so the knife starts at its maximum of 2.
		knife.SetMaxSharp(2);
		knife.SetDamage(2);

		return knife;
	}
}
