/*
 * Builds the Teurtian Sentry's Sword, a Shortsword-type SafeWeapon with no element; each call
 * returns its own object with the stats below.
 */
using UnityEngine;

[System.Serializable]
public class TeurtianSentrysSword : SafeWeapon {


	public static SafeWeapon GetNewTeurtianSentrysSword() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Teurtian Sentry's Sword");
		newWeapon.SetDescription("Though it is a grave sin among the ranks of the Teurtian sentries to lose one's weapon, an elite sentry once wielded this blade. That sentry's identity and fate remain unknown.");
		newWeapon.SetID(36);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Shortsword);
		newWeapon.SetWeight(10);
		newWeapon.SetCost(5960);
		// Current sharpness starts at its maximum of 12.
		newWeapon.SetSharp(12);
		newWeapon.SetMaxSharp(12);
		newWeapon.SetDamage(32);
		return newWeapon;
	}

}
