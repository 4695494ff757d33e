/*
 * Static factory methods that each build one SafeAbility for a given element and rank, for five
 * elements and ranks one through five. IDs run in blocks of five per element, Wood 1–5, Fire 6–10,
 * Water 11–15, Metal 16–20, Earth 21–25, so ID equals block start plus rank minus one. Ranks two
 * to five set cost equal to rank and power equal to rank times 8; rank one methods set only ID and
 * element.
 */
using UnityEngine;


// This is the file that has all objects for abilities in it
public class MagicArchive {

    // Henceforth shall be a mapping of abilities for each element, from rank 1 through 5
    // Each call makes a fresh instance with its own ability ID
    public static SafeAbility makeNewWoodOne() {
        // Cost, power and rank are left at whatever a new SafeAbility holds.
        SafeAbility mashu = new SafeAbility();
        mashu.SetAbID(1);
        mashu.SetElement(SafeWorld.Elements.Wood);
        return mashu;
    }

    public static SafeAbility makeNewWoodTwo() {
        SafeAbility garu = new SafeAbility();
        garu.SetAbID(2);
        // Cost tracks rank one-to-one from rank two upward, so this rank 2 ability costs 2.
        garu.SetCost(2);
        garu.SetElement(SafeWorld.Elements.Wood);
        // Power grows by 8 per rank, so rank 2 gives 16.
        garu.SetPower(16);
        garu.SetRank(2);
        return garu;
    }

    public static SafeAbility makeNewWoodThree() {
        SafeAbility magaru = new SafeAbility();
        magaru.SetAbID(3);
        magaru.SetCost(3);
        magaru.SetElement(SafeWorld.Elements.Wood);
        // Rank 3 power is 3 times 8, 24.
        magaru.SetPower(24);
        magaru.SetRank(3);
        return magaru;
    }

    public static SafeAbility makeNewWoodFour() {
        SafeAbility magarula = new SafeAbility();
        magarula.SetAbID(4);
        magarula.SetCost(4);
        magarula.SetElement(SafeWorld.Elements.Wood);
        // Rank 4: cost 4 and power 32, one more step of 8.
        magarula.SetPower(32);
        magarula.SetRank(4);
        return magarula;
    }

    public static SafeAbility makeNewWoodFive() {
        SafeAbility mamular = new SafeAbility();
        mamular.SetAbID(5);
        mamular.SetCost(5);
        mamular.SetElement(SafeWorld.Elements.Wood);
        // Rank 5 is the top of each element's scale, cost 5 and power 40; Wood ends at ID 5.
        mamular.SetPower(40);
        mamular.SetRank(5);
        return mamular;
    }

    public static SafeAbility makeNewFireOne() {
        SafeAbility agi = new SafeAbility();
        // First Fire ID is 6, one past Wood's last, and like every rank one it leaves cost, power
        // and rank unset.
        agi.SetAbID(6);
        agi.SetElement(SafeWorld.Elements.Fire);
        return agi;
    }

    public static SafeAbility makeNewFireTwo() {
        SafeAbility agilao = new SafeAbility();
        agilao.SetAbID(7);
        agilao.SetCost(2);
        agilao.SetElement(SafeWorld.Elements.Fire);
        agilao.SetPower(16);
        agilao.SetRank(2);
        return agilao;
    }

    public static SafeAbility makeNewFireThree() {
        SafeAbility agidyne = new SafeAbility();
        // Fire rank 3 is ID 8, block start 6 plus 2.
        agidyne.SetAbID(8);
        agidyne.SetCost(3);
        agidyne.SetElement(SafeWorld.Elements.Fire);
        agidyne.SetPower(24);
        agidyne.SetRank(3);
        return agidyne;
    }

    public static SafeAbility makeNewFireFour() {
        SafeAbility agidyula = new SafeAbility();
        agidyula.SetAbID(9);
        agidyula.SetCost(4);
        agidyula.SetElement(SafeWorld.Elements.Fire);
        agidyula.SetPower(32);
        agidyula.SetRank(4);
        return agidyula;
    }

    public static SafeAbility makeNewFireFive() {
        SafeAbility agidymul = new SafeAbility();
        // ID 10 ends the Fire block with the same cost 5 and power 40 as every rank five.
        agidymul.SetAbID(10);
        agidymul.SetCost(5);
        agidymul.SetPower(40);
        agidymul.SetRank(5);
        agidymul.SetElement(SafeWorld.Elements.Fire);
        return agidymul;
    }

    public static SafeAbility makeNewWaterOne() {
        SafeAbility bufu = new SafeAbility();
        // Water's block opens at 11, again setting only ID and element for rank one.
        bufu.SetAbID(11);
        bufu.SetElement(SafeWorld.Elements.Water);
        return bufu;
    }

    public static SafeAbility makeNewWaterTwo() {
        SafeAbility bufula = new SafeAbility();
        // Rank 2 again: ID 12, cost 2, power 16.
        bufula.SetAbID(12);
        bufula.SetCost(2);
        bufula.SetElement(SafeWorld.Elements.Water);
        bufula.SetPower(16);
        bufula.SetRank(2);
        return bufula;
    }

    public static SafeAbility makeNewWaterThree() {
        SafeAbility bufudyne = new SafeAbility();
        bufudyne.SetAbID(13);
        bufudyne.SetCost(3);
        bufudyne.SetElement(SafeWorld.Elements.Water);
        bufudyne.SetPower(24);
        bufudyne.SetRank(3);
        return bufudyne;
    }

    public static SafeAbility makeNewWaterFour() {
        SafeAbility bufudyula = new SafeAbility();
        // Water rank 4 is ID 14 with cost 4 and power 32.
        bufudyula.SetAbID(14);
        bufudyula.SetCost(4);
        bufudyula.SetElement(SafeWorld.Elements.Water);
        bufudyula.SetPower(32);
        bufudyula.SetRank(4);
        return bufudyula;
    }

    public static SafeAbility makeNewWaterFive() {
        SafeAbility bufudymul = new SafeAbility();
        bufudymul.SetAbID(15);
        bufudymul.SetCost(5);
        bufudymul.SetPower(40);
        bufudymul.SetRank(5);
        bufudymul.SetElement(SafeWorld.Elements.Water);
        return bufudymul;
    }

    public static SafeAbility makeNewMetalOne() {
        SafeAbility zio = new SafeAbility();
        // Metal's block opens at 16.
        zio.SetAbID(16);
        zio.SetElement(SafeWorld.Elements.Metal);
        return zio;
    }

    public static SafeAbility makeNewMetalTwo() {
        SafeAbility ziodyne = new SafeAbility();
        ziodyne.SetAbID(17);
        ziodyne.SetCost(2);
        ziodyne.SetElement(SafeWorld.Elements.Metal);
        ziodyne.SetPower(16);
        ziodyne.SetRank(2);
        return ziodyne;
    }

    public static SafeAbility makeNewMetalThree() {
        SafeAbility ziodyla = new SafeAbility();
        // ID 18, cost 3, power 24, matching every other rank 3.
        ziodyla.SetAbID(18);
        ziodyla.SetCost(3);
        ziodyla.SetElement(SafeWorld.Elements.Metal);
        ziodyla.SetPower(24);
        ziodyla.SetRank(3);
        return ziodyla;
    }

    public static SafeAbility makeNewMetalFour() {
        SafeAbility ziodymul = new SafeAbility();
        // Metal rank 4: ID 19, cost 4, power 32.
        ziodymul.SetAbID(19);
        ziodymul.SetCost(4);
        ziodymul.SetElement(SafeWorld.Elements.Metal);
        ziodymul.SetPower(32);
        ziodymul.SetRank(4);
        return ziodymul;
    }

    public static SafeAbility makeNewMetalFive() {
        SafeAbility bufudymul = new SafeAbility();
        // ID 20 is Metal rank five: block start 16 plus rank 5 minus 1.
        bufudymul.SetAbID(20);
        bufudymul.SetCost(5);
        bufudymul.SetPower(40);
        bufudymul.SetRank(5);
        bufudymul.SetElement(SafeWorld.Elements.Metal);
        return bufudymul;
    }

    public static SafeAbility makeNewEarthOne() {
        SafeAbility gru = new SafeAbility();
        // Earth is the last block, 21 to 25.
        gru.SetAbID(21);
        gru.SetElement(SafeWorld.Elements.Earth);
        return gru;
    }

    public static SafeAbility makeNewEarthTwo() {
        SafeAbility garudyne = new SafeAbility();
        // Earth rank 2, ID 22: block start 21 plus 1, cost 2, power 16.
        garudyne.SetAbID(22);
        garudyne.SetCost(2);
        garudyne.SetElement(SafeWorld.Elements.Earth);
        garudyne.SetPower(16);
        garudyne.SetRank(2);
        return garudyne;
    }

    public static SafeAbility makeNewEarthThree() {
        SafeAbility mazio = new SafeAbility();
        mazio.SetAbID(23);
        mazio.SetCost(3);
        mazio.SetElement(SafeWorld.Elements.Earth);
        mazio.SetPower(24);
        mazio.SetRank(3);
        return mazio;
    }

    public static SafeAbility makeNewEarthFour() {
        SafeAbility makougaon = new SafeAbility();
        makougaon.SetAbID(24);
        makougaon.SetCost(4);
        makougaon.SetElement(SafeWorld.Elements.Earth);
        makougaon.SetPower(32);
        makougaon.SetRank(4);
        return makougaon;
    }

    public static SafeAbility makeNewEarthFive() {
        SafeAbility megido = new SafeAbility();
        // ID 25 is the highest any method here assigns.
        megido.SetAbID(25);
        megido.SetCost(5);
        megido.SetPower(40);
        megido.SetRank(5);
        megido.SetElement(SafeWorld.Elements.Earth);
        return megido;
    }

}
