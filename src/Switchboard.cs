using UnityEngine;

/// <summary>
/// Maps IDs to new entities and weapons.
/// </summary>

public class Switchboard {

    public static SafeEntity GetEntity(int id) {
        if (id == 1) {
            SafeEntity truffle = Trike.GetNewTrike();
            return truffle;
        } else if (id == 2) {
            SafeEntity columnFace = ColumnFace.GetNewColumnFace();
            return columnFace;
        } else if (id == 3) {
            SafeEntity compy = Compy.GetNewCompy();
            return compy;
        } else if (id == 4) {
            SafeEntity fireFace = FireFace.GetNewFireFace();
            return fireFace;
        } else if (id == 5) {
            SafeEntity truffle = Truffle.GetNewTruffle();
            return truffle;
        } else if (id == 6) {
            SafeEntity truffleQueen = TruffleQueen.GetNewTruffleQueen();
            return truffleQueen;
        } else if (id == 7) {
            SafeEntity lobstro = Lobstro.GetNewLobstro();
            return lobstro;
        } else if (id == 8) {
            SafeEntity wifferal = Wifferal.GetNewWifferal();
            return wifferal;
        } else if (id == 9) {
            SafeEntity treepod = Treepod.GetNewTreepod();
            return treepod;
        } else if (id == 10) {
            SafeEntity devScrub = DevelmeronScrub.GetNewDevScrub();
            return devScrub;
        } else if (id == 11) {
            SafeEntity lichDrop = LichDrop.GetNewLichDrop();
            return lichDrop;
        } else if (id == 12) {
            SafeEntity dropBoss = DropBoss.GetNewDropBoss();
            return dropBoss;
        } else if (id == 13) {
            SafeEntity lichLord = LichLord.GetNewLichLord();
            return lichLord;
        } else if (id == 14) {
            SafeEntity desmodi = Desmodi.GetNewDesmodi();
            return desmodi;
        } else if (id == 15) {
            SafeEntity frilledSunlord = FrilledSunlord.GetNewFrilledSunlord();
            return frilledSunlord;
        } else if (id == 16) {
            SafeEntity sunflier = Sunflier.GetNewSunflier();
            return sunflier;
        } else if (id == 17) {
            SafeEntity ogiren = Ogiren.GetNewOgiren();
            return ogiren;
        } else if (id == 18) {
            SafeEntity seaWalker = SeaWalker.GetNewSeaWalker();
            return seaWalker;
        } else if (id == 19) {
            SafeEntity devFlier = DevelmeronFlier.GetNewDevFlier();
            return devFlier;
        } else if (id == 20) {
            SafeEntity tiller = Tiller.GetNewTiller();
            return tiller;
        } else if (id == 21) {
            SafeEntity grudgeBlock = GrudgeBlock.GetNewGrudgeBlock();
            return grudgeBlock;

        } else if (id == 22) {
            SafeEntity pebbleSoul = PebbleSoul.GetNewPebbleSoul();
            return pebbleSoul;
        } else if (id == 23) {
            SafeEntity billbrow = Billbrow.GetNewBillbrow();
            return billbrow;
        } else if (id == 24) {
            SafeEntity ultimate = Ultimate.GetNewUltimate();
            return ultimate;
        } else if (id == 25) {
            SafeEntity dramarael = Dramarael.GetNewDramarael();
            return dramarael;
        } else if (id == 26) {
            SafeEntity neutral = Neutral.GetNewNeutral();
            return neutral;
        } else if (id == 27) {
            SafeEntity flitburuba = Flitburuba.GetNewFlitburuba();
            return flitburuba;
        } else if (id == 28) {
            SafeEntity sprite = SpriteEnt.GetNewSprite();
            return sprite;
        } else if (id == 29) {
            SafeEntity baryonyx = Baryonyx.GetNewBaryonyx();
            return baryonyx;
        } else if (id == 30) {
            SafeEntity bolfalfel = Bolfalfel.GetNewBolfalfel();
            return bolfalfel;
        } else if (id == 31) {
            SafeEntity devThug = DevelmeronThug.GetNewDevelmeronThug();
            return devThug;
        }
        SafeEntity error = new SafeEntity();
        return error;
    }

    // mapping IDs to weapons. weapons 13, 27, 35, 40 and 41 are unique.
    public static SafeWeapon GetWeapon(int id) {
        if (id == 1) {
            SafeWeapon doomOut = ShottorSword.GetNewShottorSword();
            return doomOut;
        } else if (id == 2) {
            SafeWeapon helix = AthletesJavelin.GetNewAthletesJavelin();
            return helix;
        } else if (id == 3) {
            SafeWeapon memeLord = ClaudianRapier.GetNewClaudianRapier();
            return memeLord;
        } else if (id == 4) {
            SafeWeapon campout = PuvapiRaiderSword.GetNewPuvapiRaiderSword();
            return campout;
        } else if (id == 5) {
            SafeWeapon truffle = TrustyBlade.GetNewTrustyBlade();
            return truffle;
        } else if (id == 6) {
            SafeWeapon ribbone = GreatAncestorRib.GetNewGreatAncestorRib();
            return ribbone;
        } else if (id == 7) {
            SafeWeapon hive = HoneyAxe.GetNewHoneyAxe();
            return hive;
        } else if (id == 8) {
            SafeWeapon ash = AshWand.GetNewAshWand();
            return ash;
        } else if (id == 9) {
            SafeWeapon ocean = OceanBrace.GetNewOceanBrace();
            return ocean;
        } else if (id == 10) {
            SafeWeapon giant = GiantsLancehead.GetNewGiantsLancehead();
            return giant;
        } else if (id == 11) {
            SafeWeapon wayOut = PuvapiShortsSword.GetNewPuvapiShortsSword();
            return wayOut;
        } else if (id == 12) {
            SafeWeapon devHeavy = DevelmeronHeavyblade.GetNewDevHeavyblade();
            return devHeavy;
        } else if (id == 13) {
            SafeWeapon everbrand = Everbrand.GetNewEverbrand();
            return everbrand;
        } else if (id == 14) {
            SafeWeapon hotSands = HotSandsBlade.GetNewHotSandsBlade();
            return hotSands;
        } else if (id == 15) {
            SafeWeapon trident = HunterTrident.GetNewHunterTrident();
            return trident;
        } else if (id == 16) {
            SafeWeapon stones = SwordOfStone.GetNewSwordOfStone();
            return stones;
        } else if (id == 17) {
            SafeWeapon green = GreenWand.GetNewGreenWand();
            return green;
        } else if (id == 18) {
            SafeWeapon wildflower = Wildflower.GetNewWildflower();
            return wildflower;
        } else if (id == 19) {
            SafeWeapon thorn = ThornWand.GetNewThornWand();
            return thorn;
        } else if (id == 20) {
            SafeWeapon heat = HeatShard.GetNewHeatShard();
            return heat;
        } else if (id == 21) {
            SafeWeapon serpent = SerpentineStaff.GetNewSerpentineStaff();
            return serpent;
        } else if (id == 22) {
            SafeWeapon burn = BurnPowder.GetNewBurnPowder();
            return burn;
        } else if (id == 23) {
            SafeWeapon forge = ForgeHammer.GetNewForgeHammer();
            return forge;
        } else if (id == 24) {
            SafeWeapon brute = BruteAxe.GetNewBruteAxe();
            return brute;
        } else if (id == 25) {
            SafeWeapon slasher = DevelmeronSlasher.GetNewDevSlasher();
            return slasher;
        } else if (id == 26) {
            SafeWeapon knife = LichKnife.GetNewLichKnife();
            return knife;
        } else if (id == 27) {
            SafeWeapon lichBlade = LichLordblade.GetNewLichLordblade();
            return lichBlade;
        } else if (id == 28) {
            SafeWeapon claudian = ClaudianKnightSword.GetNewClaudianKnightSword();
            return claudian;
        } else if (id == 29) {
            SafeWeapon warsword = WarswordMailbreaker.GetNewWarswordMailbreaker();
            return warsword;
        } else if (id == 30) {
            SafeWeapon shock = ShockRod.GetNewShockRod();
            return shock;
        } else if (id == 31) {
            SafeWeapon silver = SilversmithsDagger.GetNewSilversmithsDagger();
            return silver;
        } else if (id == 32) {
            SafeWeapon sphere = SphereheadScythe.GetNewSphereheadScythe();
            return sphere;
        } else if (id == 33) {
            SafeWeapon giussyan = GiussyanHalberd.GetNewGiussyanHalberd();
            return giussyan;
        } else if (id == 34) {
            SafeWeapon swiftEnd = WarswordSwiftEnd.GetNewWarswordSwiftEnd();
            return swiftEnd;
        } else if (id == 35) {
            SafeWeapon hatchet = OldHatchet.GetNewOldHatchet();
            return hatchet;
        } else if (id == 36) {
            SafeWeapon teurt = TeurtianSentrysSword.GetNewTeurtianSentrysSword();
            return teurt;
        } else if (id == 37) {
            SafeWeapon shepherd = ShepherdsSword.GetNewShepherdsSword();
            return shepherd;
        } else if (id == 38) {
            SafeWeapon dipf = DipfthurianBlade.GetNewDipfthurianBlade();
            return dipf;
        } else if (id == 39) {
            SafeWeapon woodsman = WoodsmansKnife.GetNewWoodsmansKnife();
            return woodsman;
        } else if (id == 40) {
            SafeWeapon dinner = DinnerKnife.GetNewDinnerKnife();
            return dinner;
        } else if (id == 41) {
            SafeWeapon yonRod = Yonfelaroc.GetNewYonfelaroc();
            return yonRod;
        } else if (id == 42) {
            SafeWeapon hammer = HelthrionsHammer.GetNewHelthrionsHammer();
            return hammer;
        } else if (id == 43) {
            SafeWeapon talisman = NomadsTalisman.GetNewNomadsTalisman();
            return talisman;
        } else if (id == 44) {
            SafeWeapon stick = WalkingStick.GetNewWalkingStick();
            return stick;
        } else if (id == 45) {
            SafeWeapon force = ForceRod.GetNewForceRod();
            return force;
        } else if (id == 46) {
            SafeWeapon ocean = OceanfloorBone.GetNewOceanfloorBone();
            return ocean;
        } else if (id == 47) {
            SafeWeapon screw = DevelmeronScrew.GetNewDevelmeronScrew();
            return screw;
        } else if (id == 48) {
            SafeWeapon blade = CeremonialBlade.GetNewCeremonialBlade();
            return blade;
        }
        SafeWeapon error = new SafeWeapon();
        return error;
    }
}
