/*
 * Makes the Shottor Sword, a Broadsword-type SafeWeapon with no element and ID 1, as a new object
 * on each call.
 */
using UnityEngine;

[System.Serializable]
public class ShottorSword : SafeWeapon {


	public static SafeWeapon GetNewShottorSword() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Shottor Sword");
		newWeapon.SetDescription("Broadsword from the frozen mechanical city Shottor. Rarely do treasure hunters manage to get in and out of the city with loot.");
		newWeapon.SetID(1);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Broadsword);
		newWeapon.SetWeight(5);
		newWeapon.SetCost(50);
		// Sharp starts at its maximum of 11.
		newWeapon.SetSharp(11);
		newWeapon.SetMaxSharp(11);
		newWeapon.SetDamage(8);
		return newWeapon;
	}

}
