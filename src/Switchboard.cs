/*
 * Translates numeric ids into entity and weapon objects by calling each type's static factory
 * method. GetEntity covers ids 1 to 31 and GetWeapon covers ids 1 to 48. For any other id, both
 * return a default-constructed object rather than null. Store.RollStock draws its weapon ids from
 * here when stocking the shop.
 */
using UnityEngine;

/// <summary>
/// Maps IDs to new entities and weapons.
/// </summary>

public class Switchboard {

    /// <summary>
    /// Tests the id against each value in turn with an if/else chain and returns the matching
    /// factory's result. Ids are contiguous from 1 to 31 and the id is the only key, so a new
    /// entity takes the next number and existing numbers must not move.
    /// </summary>
    public static SafeEntity GetEntity(int id) {
        if (id == 1) {
            return Trike.GetNewTrike();
        } else if (id == 2) {
            return ColumnFace.GetNewColumnFace();
        } else if (id == 3) {
            return Compy.GetNewCompy();
        } else if (id == 4) {
            return FireFace.GetNewFireFace();
        } else if (id == 5) {
            return Truffle.GetNewTruffle();
        } else if (id == 6) {
            return TruffleQueen.GetNewTruffleQueen();
        } else if (id == 7) {
            return Lobstro.GetNewLobstro();
        } else if (id == 8) {
            return Wifferal.GetNewWifferal();
        } else if (id == 9) {
            return Treepod.GetNewTreepod();
        } else if (id == 10) {
            return DevelmeronScrub.GetNewDevScrub();
        } else if (id == 11) {
            return LichDrop.GetNewLichDrop();
        } else if (id == 12) {
            return DropBoss.GetNewDropBoss();
        } else if (id == 13) {
            return LichLord.GetNewLichLord();
        } else if (id == 14) {
            return Desmodi.GetNewDesmodi();
        } else if (id == 15) {
            return FrilledSunlord.GetNewFrilledSunlord();
        } else if (id == 16) {
            return Sunflier.GetNewSunflier();
        } else if (id == 17) {
            return Ogiren.GetNewOgiren();
        } else if (id == 18) {
            return SeaWalker.GetNewSeaWalker();
        } else if (id == 19) {
            return DevelmeronFlier.GetNewDevFlier();
        } else if (id == 20) {
            return Tiller.GetNewTiller();
        } else if (id == 21) {
            return GrudgeBlock.GetNewGrudgeBlock();

        } else if (id == 22) {
            return PebbleSoul.GetNewPebbleSoul();
        } else if (id == 23) {
            return Billbrow.GetNewBillbrow();
        } else if (id == 24) {
            return Ultimate.GetNewUltimate();
        } else if (id == 25) {
            return Dramarael.GetNewDramarael();
        } else if (id == 26) {
            return Neutral.GetNewNeutral();
        } else if (id == 27) {
            return Flitburuba.GetNewFlitburuba();
        } else if (id == 28) {
            return SpriteEnt.GetNewSprite();
        } else if (id == 29) {
            return Baryonyx.GetNewBaryonyx();
        } else if (id == 30) {
            return Bolfalfel.GetNewBolfalfel();
        } else if (id == 31) {
            return DevelmeronThug.GetNewDevelmeronThug();
        }
        // Reached for 0, for negative ids and for anything above 31. It returns a plain SafeEntity
        // rather than null, so a caller cannot detect an unknown id with a null check.
        return new SafeEntity();
    }

    // mapping IDs to weapons. weapons 13, 27, 35, 40 and 41 are unique.
    public static SafeWeapon GetWeapon(int id) {
        // Uses the same if/else layout as GetEntity, over ids 1 to 48. Store.UNIQUE_WEAPONS lists
        // the same five unique ids and RollStock shifts rolls away from them, so changing which
        // weapons are unique means updating both places.
        if (id == 1) {
            return ShottorSword.GetNewShottorSword();
        } else if (id == 2) {
            return AthletesJavelin.GetNewAthletesJavelin();
        } else if (id == 3) {
            return ClaudianRapier.GetNewClaudianRapier();
        } else if (id == 4) {
            return PuvapiRaiderSword.GetNewPuvapiRaiderSword();
        } else if (id == 5) {
            return TrustyBlade.GetNewTrustyBlade();
        } else if (id == 6) {
            return GreatAncestorRib.GetNewGreatAncestorRib();
        } else if (id == 7) {
            return HoneyAxe.GetNewHoneyAxe();
        } else if (id == 8) {
            return AshWand.GetNewAshWand();
        } else if (id == 9) {
            return OceanBrace.GetNewOceanBrace();
        } else if (id == 10) {
            return GiantsLancehead.GetNewGiantsLancehead();
        } else if (id == 11) {
            return PuvapiShortsSword.GetNewPuvapiShortsSword();
        } else if (id == 12) {
            return DevelmeronHeavyblade.GetNewDevHeavyblade();
        } else if (id == 13) {
            return Everbrand.GetNewEverbrand();
        } else if (id == 14) {
            return HotSandsBlade.GetNewHotSandsBlade();
        } else if (id == 15) {
            return HunterTrident.GetNewHunterTrident();
        } else if (id == 16) {
            return SwordOfStone.GetNewSwordOfStone();
        } else if (id == 17) {
            return GreenWand.GetNewGreenWand();
        } else if (id == 18) {
            return Wildflower.GetNewWildflower();
        } else if (id == 19) {
            return ThornWand.GetNewThornWand();
        } else if (id == 20) {
            return HeatShard.GetNewHeatShard();
        } else if (id == 21) {
            return SerpentineStaff.GetNewSerpentineStaff();
        } else if (id == 22) {
            return BurnPowder.GetNewBurnPowder();
        } else if (id == 23) {
            return ForgeHammer.GetNewForgeHammer();
        } else if (id == 24) {
            return BruteAxe.GetNewBruteAxe();
        } else if (id == 25) {
            return DevelmeronSlasher.GetNewDevSlasher();
        } else if (id == 26) {
            return LichKnife.GetNewLichKnife();
        } else if (id == 27) {
            return LichLordblade.GetNewLichLordblade();
        } else if (id == 28) {
            return ClaudianKnightSword.GetNewClaudianKnightSword();
        } else if (id == 29) {
            return WarswordMailbreaker.GetNewWarswordMailbreaker();
        } else if (id == 30) {
            return ShockRod.GetNewShockRod();
        } else if (id == 31) {
            return SilversmithsDagger.GetNewSilversmithsDagger();
        } else if (id == 32) {
            return SphereheadScythe.GetNewSphereheadScythe();
        } else if (id == 33) {
            return GiussyanHalberd.GetNewGiussyanHalberd();
        } else if (id == 34) {
            return WarswordSwiftEnd.GetNewWarswordSwiftEnd();
        } else if (id == 35) {
            return OldHatchet.GetNewOldHatchet();
        } else if (id == 36) {
            return TeurtianSentrysSword.GetNewTeurtianSentrysSword();
        } else if (id == 37) {
            return ShepherdsSword.GetNewShepherdsSword();
        } else if (id == 38) {
            return DipfthurianBlade.GetNewDipfthurianBlade();
        } else if (id == 39) {
            return WoodsmansKnife.GetNewWoodsmansKnife();
        } else if (id == 40) {
            return DinnerKnife.GetNewDinnerKnife();
        } else if (id == 41) {
            return Yonfelaroc.GetNewYonfelaroc();
        } else if (id == 42) {
            return HelthrionsHammer.GetNewHelthrionsHammer();
        } else if (id == 43) {
            return NomadsTalisman.GetNewNomadsTalisman();
        } else if (id == 44) {
            return WalkingStick.GetNewWalkingStick();
        } else if (id == 45) {
            return ForceRod.GetNewForceRod();
        } else if (id == 46) {
            return OceanfloorBone.GetNewOceanfloorBone();
        } else if (id == 47) {
            return DevelmeronScrew.GetNewDevelmeronScrew();
        } else if (id == 48) {
            return CeremonialBlade.GetNewCeremonialBlade();
        }
        // Any id outside 1 to 48 returns a default SafeWeapon rather than null. RollStock's null
        // check therefore fires only if a factory method itself returns null.
        return new SafeWeapon();
    }
}
