/*
 * The game's formulas, all on the final (whole number) stat values:
 *   max HP     = 10 + 2 * STR
 *   max MP     = 5 + 2 * MAG (an entity with no magick still has 5)
 *   damage     = attacker STR + attacker's hand one weapon damage (none for enemies) - defender DEF,
 *                never below 0
 *   luck bonus = LUCK / 2, rounded down
 * Stat lists hold STR at 0, DEF at 1, MAG at 2 and LUCK at 4.
 */
using UnityEngine;

public static class StatCalculator
{
    public static int CalculateMaxHP(SafeStat strength)
    {
        return 10 + 2 * strength.GetStatFinalVal();
    }

    public static int CalculateMaxMP(SafeStat magick)
    {
        return 5 + 2 * magick.GetStatFinalVal();
    }

    public static int CalculateAttackDamage(SafeEntity attacker, SafeEntity defender)
    {
        int damage = attacker.CopyEntStats()[0].GetStatFinalVal();
        SafeWeapon weapon = attacker.CopyHandOne();
        if (weapon != null)
        {
            damage += weapon.GetWpnDamage();
        }
        damage -= defender.CopyEntStats()[1].GetStatFinalVal();
        return Mathf.Max(damage, 0);
    }

    public static int CalculateLuckBonus(SafeEntity ent)
    {
        return ent.CopyEntStats()[4].GetStatFinalVal() / 2;
    }
}
