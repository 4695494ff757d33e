/*
 * Creates the Sword of Stone, an Earth-element Broadsword SafeWeapon with a heavy weight and fixed
 * stats, as a new object on each call.
 */
using UnityEngine;

[System.Serializable]
public class SwordOfStone : SafeWeapon {


	public static SafeWeapon GetNewSwordOfStone() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Sword of Stone");
		newWeapon.SetDescription("A heavy sword honed from stone. Despite its unlikely appearance this weapon functions well as both a great hammer and a sword.");
		newWeapon.SetID(16);
		newWeapon.SetElement(SafeWorld.Elements.Earth);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Broadsword);
		newWeapon.SetCost(1000);
		newWeapon.SetWeight(15);
		// Sharp equals MaxSharp at 7, so the sword starts fully sharp.
		newWeapon.SetSharp(7);
		newWeapon.SetMaxSharp(7);
		newWeapon.SetDamage(21);
		return newWeapon;
	}

}
