/*
 * Factory for Helthrion's Hammer: each call returns a new Earth-element Hammer SafeWeapon whose
 * stats are fixed in code.
 */
using UnityEngine;

[System.Serializable]
public class HelthrionsHammer : SafeWeapon {


	public static SafeWeapon GetNewHelthrionsHammer() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Helthrion's Hammer");
		newWeapon.SetDescription("The signature weapon of Helthrion. He was first handed a hammer to fight in the gladiator games where he eventually won his freedom, beginning the career of a legendary warrior.");
		newWeapon.SetID(42);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Hammer);
		newWeapon.SetElement(SafeWorld.Elements.Earth);
		newWeapon.SetWeight(45);
		newWeapon.SetCost(9806);
		// With Sharp and MaxSharp both 0, the hammer carries no sharpness value; weight and damage
		// are set directly above and below.
		newWeapon.SetSharp(0);
		newWeapon.SetMaxSharp(0);
		newWeapon.SetDamage(42);
		return newWeapon;
	}

}
