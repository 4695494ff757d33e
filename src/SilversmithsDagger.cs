/*
 * Builds the Silversmith's Dagger, a Metal-element Knife SafeWeapon, and returns it with its stats
 * filled in.
 */
using UnityEngine;

[System.Serializable]
public class SilversmithsDagger : SafeWeapon {


	public static SafeWeapon GetNewSilversmithsDagger() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Silversmith's Dagger");
		newWeapon.SetDescription("A long, fine dagger of the purest silver. The smith who wrought this was acquainted with silver's very essence.");
		newWeapon.SetID(31);
		newWeapon.SetElement(SafeWorld.Elements.Metal);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Knife);
		// No SetWeight call appears, so weight keeps the value a new SafeWeapon starts with.
		newWeapon.SetCost(1870);
		newWeapon.SetSharp(9);
		newWeapon.SetMaxSharp(9);
		newWeapon.SetDamage(16);
		return newWeapon;
	}

}
