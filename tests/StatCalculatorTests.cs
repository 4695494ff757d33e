/*
 * Checks the stat formulas on hand-built entities: max HP and MP from a single stat, attack damage
 * from strength, weapon and defense, and the luck bonus. No game is started; Ent makes a bare
 * entity with five stats and an optional weapon.
 */
using System.Collections.Generic;
using Xunit;

public class StatCalculatorTests
{
    /// <summary>
    /// Stats go in Strength, Defense, Magick, Speed, Luck order, and a null weapon leaves the hand
    /// empty.
    /// </summary>
    static SafeEntity Ent(float str, float def, float luck, SafeWeapon weapon = null)
    {
        SafeEntity ent = new SafeEntity();
        ent.SetStats(new List<SafeStat>
        {
            new SafeStat(SafeStat.StatTypes.Strength, str),
            new SafeStat(SafeStat.StatTypes.Defense, def),
            new SafeStat(SafeStat.StatTypes.Magick, 0),
            new SafeStat(SafeStat.StatTypes.Speed, 0),
            new SafeStat(SafeStat.StatTypes.Luck, luck),
        });
        ent.SetHandOne(weapon);
        return ent;
    }

    /// <summary>
    /// 10 plus 2 a point: 0 gives 10 and 4 gives 18, while 4.6 gives 20, as 5 points would. In each
    /// row, max MP from Magick is 5 below max HP.
    /// </summary>
    [Theory]
    [InlineData(0f, 10)]
    [InlineData(4f, 18)]
    [InlineData(4.6f, 20)]
    public void MaxHpAndMpGrowByTwoAPoint(float value, int hp)
    {
        Assert.Equal(hp, StatCalculator.CalculateMaxHP(new SafeStat(SafeStat.StatTypes.Strength, value)));
        Assert.Equal(hp - 5, StatCalculator.CalculateMaxMP(new SafeStat(SafeStat.StatTypes.Magick, value)));
    }

    /// <summary>
    /// The rows imply the rapier adds 5: 4 + 5 - 3 = 6, and unarmed 15 - 1 = 14; both 4 - 9 and 4 +
    /// 5 - 20 clamp to 0.
    /// </summary>
    [Theory]
    [InlineData(4f, true, 3f, 6)]
    [InlineData(15f, false, 1f, 14)]
    [InlineData(4f, false, 9f, 0)]
    [InlineData(4f, true, 20f, 0)]
    public void DamageIsStrengthPlusWeaponLessDefenseNeverBelowZero(float str, bool armed, float def, int damage)
    {
        SafeEntity attacker = Ent(str, 0, 0, armed ? ClaudianRapier.GetNewClaudianRapier() : null);
        Assert.Equal(damage, StatCalculator.CalculateAttackDamage(attacker, Ent(0, def, 0)));
    }

    /// <summary>
    /// 1 gives 0 and 5 gives 2, half with the remainder dropped; 5.6 is expected to give 3.
    /// </summary>
    [Fact]
    public void LuckBonusIsHalfLuckRoundedDown()
    {
        Assert.Equal(0, StatCalculator.CalculateLuckBonus(Ent(0, 0, 1)));
        Assert.Equal(2, StatCalculator.CalculateLuckBonus(Ent(0, 0, 5)));
        Assert.Equal(3, StatCalculator.CalculateLuckBonus(Ent(0, 0, 5.6f)));
    }
}
