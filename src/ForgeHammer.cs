/*
 * Factory for the Forge Hammer: each call returns a new Hammer-type SafeWeapon with no element
 * set.
 */
using UnityEngine;

[System.Serializable]
public class ForgeHammer : SafeWeapon {


	public static SafeWeapon GetNewForgeHammer() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Forge Hammer");
		newWeapon.SetDescription("A quality blacksmith's tool that was itself honed with great care. Great strength is needed to lift this hammer.");
		newWeapon.SetID(23);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Hammer);
		newWeapon.SetCost(450);
		// Sharp and MaxSharp are both 0, so the hammer has no sharpness range.
		newWeapon.SetSharp(0);
		newWeapon.SetMaxSharp(0);
		newWeapon.SetDamage(24);
		newWeapon.SetWeight(20);
		return newWeapon;
	}

}
