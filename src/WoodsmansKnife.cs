/*
 * Makes the Woodsman's Knife, a Metal-element Knife SafeWeapon with fixed weight, cost, sharpness
 * and damage, built fresh on each call.
 */
using UnityEngine;

[System.Serializable]
public class WoodsmansKnife : SafeWeapon {


	public static SafeWeapon GetNewWoodsmansKnife() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Woodsman's Knife");
		newWeapon.SetDescription("A powerful metal knife, it can cut wood with ease. For survivalists who are not warriors, this knife could defend against an enemy as well as aid exploration.");
		newWeapon.SetID(39);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Knife);
		newWeapon.SetElement(SafeWorld.Elements.Metal);
		newWeapon.SetWeight(2);
		newWeapon.SetCost(520);
		// Sharp starts at its maximum of 14.
		newWeapon.SetSharp(14);
		newWeapon.SetMaxSharp(14);
		newWeapon.SetDamage(28);
		return newWeapon;
	}
}
