/*
 * Creates a new Metal-element axe with fixed stats and no equip ability, returned as a plain
 * SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class BruteAxe : SafeWeapon
{
	public static SafeWeapon GetNewBruteAxe()
	{
		SafeWeapon axe = new SafeWeapon();

		axe.SetName("Brute Axe");
		axe.SetDescription("The maker of this axe had a twisted mind. This weapon was designed only for pain. Its heavy metal head splits targets with ease.");
		axe.SetID(24);
		axe.SetElement (SafeWorld.Elements.Metal);

		axe.SetItemType(SafeItem.ItemTypes.Weapon);
		axe.SetWpnType(SafeWeapon.WeaponTypes.Axe);
		axe.SetCost(340);
		axe.SetWeight(8);
		axe.SetSharp(11);
		// Set equal to Sharp, so the axe starts at its maximum of 11.
		axe.SetMaxSharp(11);
		axe.SetDamage(28);

		return axe;
	}
}
