/*
 * Builds the Great Ancestor Rib, a Polearm SafeWeapon with no element; each call constructs a new
 * object rather than sharing one instance.
 */
using UnityEngine;

[System.Serializable]
public class GreatAncestorRib : SafeWeapon {


	public static SafeWeapon GetNewGreatAncestorRib() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Great Ancestor Rib");
		newWeapon.SetDescription("What sort of being once bore this great rib? Surely it lived in an age in which our primordial ancestors roamed a sparsely populated world.");
		newWeapon.SetID(6);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Polearm);
		newWeapon.SetCost(750);
		newWeapon.SetWeight(5);
		// Sharp matches MaxSharp at 5, so it begins fully sharp.
		newWeapon.SetSharp(5);
		newWeapon.SetMaxSharp(5);
		newWeapon.SetDamage(40);
		return newWeapon;
	}

}
