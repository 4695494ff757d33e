/*
 * Creates the Warsword Mailbreaker, a Metal-element Greatsword SafeWeapon, returned as a new
 * object on each call.
 */
using UnityEngine;

[System.Serializable]
public class WarswordMailbreaker : SafeWeapon {


	public static SafeWeapon GetNewWarswordMailbreaker() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Warsword Mailbreaker");
		newWeapon.SetDescription("A kingly greatsword of legendary Tul metal, heavy and honed to cleave chainmail and the enemy beneath.");
		newWeapon.SetID(29);
		newWeapon.SetElement(SafeWorld.Elements.Metal);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Greatsword);
		// No SetWeight call is made, so weight stays at a new SafeWeapon's starting value.
		newWeapon.SetCost(1750);
		newWeapon.SetSharp(8);
		newWeapon.SetMaxSharp(8);
		newWeapon.SetDamage(28);
		return newWeapon;
	}
}
