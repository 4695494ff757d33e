/*
 * Creates a new polearm item with fixed stats, without setting an element or equip ability, and
 * returns it as a plain SafeWeapon; every call yields a separate object.
 */
using UnityEngine;

[System.Serializable]
public class AthletesJavelin : SafeWeapon
{
	public static SafeWeapon GetNewAthletesJavelin()
	{
		SafeWeapon javeline = new SafeWeapon();

		javeline.SetName("Athlete's Javelin");
		javeline.SetDescription("Showy silver javelin with a deadly point. With some talent, it could be thrown quite far.");
		javeline.SetID(2);

		javeline.SetItemType (SafeItem.ItemTypes.Weapon);
		javeline.SetWpnType(SafeWeapon.WeaponTypes.Polearm);
		javeline.SetWeight(3);
		javeline.SetCost(210);
		javeline.SetSharp(3);
		// Equal to Sharp when the javelin is created.
		javeline.SetMaxSharp(3);
		javeline.SetDamage (5);

		return javeline;
	}
}
