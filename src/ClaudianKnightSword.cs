/*
 * Creates a new longsword item with fixed stats, sets no element and no equip ability, and returns
 * it as a plain SafeWeapon.
 */
using UnityEngine;

[System.Serializable]
public class ClaudianKnightSword : SafeWeapon
{
	public static SafeWeapon GetNewClaudianKnightSword()
	{
		SafeWeapon sword = new SafeWeapon();

		sword.SetName("Claudian Knight Sword");
		sword.SetDescription("Despite Claude's nefarious status, his knights were fine warriors. Even after his death they carried on a chivalrous line of swordfighters.");
		sword.SetID(28);

		sword.SetItemType(SafeItem.ItemTypes.Weapon);
		sword.SetWpnType(SafeWeapon.WeaponTypes.Longsword);
		sword.SetWeight(4);
		sword.SetCost(454);
		sword.SetSharp(9);
		// Matches Sharp, so the sword starts at its maximum of 9.
		sword.SetMaxSharp(9);
		sword.SetDamage(9);

		return sword;
	}
}
