/*
 * Factory for the Lich Lordblade, a Longsword SafeWeapon whose cost of 10000000 and sharpness of
 * 77 dwarf its damage of 7.
 */
using UnityEngine;

[System.Serializable]
public class LichLordblade : SafeWeapon {


	public static SafeWeapon GetNewLichLordblade() {
		SafeWeapon newWeapon = new SafeWeapon();
		newWeapon.SetName("Lich Lordblade");
		newWeapon.SetDescription("The one who brandished this blade was surely a lord among Liches. The powers of this deadly sword are fading, for its master was destroyed.");
		newWeapon.SetID(27);
		newWeapon.SetItemType(SafeItem.ItemTypes.Weapon);
		newWeapon.SetWpnType(SafeWeapon.WeaponTypes.Longsword);
		newWeapon.SetWeight(3);
		newWeapon.SetCost(10000000);
		// Sharp and MaxSharp start equal, so the blade is fully sharp when created.
		newWeapon.SetSharp(77);
		newWeapon.SetMaxSharp(77);
		newWeapon.SetDamage(7);
		return newWeapon;
	}
}
