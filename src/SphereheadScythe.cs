/*
 * Factory for the Spherehead Scythe, a Polearm SafeWeapon with no element, built fresh on each
 * call.
 */
using UnityEngine;

[System.Serializable]
public class SphereheadScythe : SafeWeapon {


	public static SafeWeapon GetNewSphereheadScythe() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Spherehead Scythe");
		newWeapon.SetDescription("The spherical metal head of this scythe hums with an arcane energy. While not ostensibly a magical object, this weapon kills with ease when sharp.");
		newWeapon.SetID(32);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Polearm);
		// Weight is not set here, so it stays at a new SafeWeapon's initial value.
		newWeapon.SetCost(6699);
		newWeapon.SetSharp(23);
		newWeapon.SetMaxSharp(23);
		newWeapon.SetDamage(36);
		return newWeapon;
	}

}
