/*
 * Runs the title screen. Pressing Submit while the press prompt is showing swaps it for the
 * new-game and load-game buttons. StartNewGame fills MotherBrain with a fresh hero, gold and
 * weapons, then loads the configured start scene. State goes into MotherBrain's static properties
 * so it survives the scene change, and all sounds use the Boombox AudioSource fetched in Start,
 * which must run before any button is used.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class NewGame : MonoBehaviour
{
    /// <summary>
    /// Scene name that StartNewGame loads and records as the player's location.
    /// </summary>
    public string StartScene = string.Empty;
    public Vector3 StartPosition = new Vector3();
    public GameObject pressA;
    public GameObject newGame;
    public GameObject loadGame;
    private AudioSource boombox;

    // Use this for initialization
    void Start()
    {
        boombox = Boombox.instance.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Fires only while the prompt is active, so Submit flips to the menu once and is ignored
        // after that.
        if (Input.GetButtonUp("Submit") && this.pressA.activeInHierarchy == true)
        {
            FlipMenu();
        }
    }

    public void StartNewGame()
    {
        // Stop halts the clip on the source before the confirm one-shot is played.
        boombox.Stop();
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmLong), 1.0f);
        // State must be in place before LoadScene so the new scene's scripts find it.
        SetupMotherBrain(0, string.Empty);
        SceneManager.LoadScene(StartScene);
    }

    /// <summary>
    /// Toggles each of the three objects on its own, so they must start in opposite states (prompt
    /// on, buttons off) for the swap to work.
    /// </summary>
    private void FlipMenu()
    {
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight), 1.0f);
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort), 1.0f);

        if (this.pressA.activeInHierarchy == true)
        {
            this.pressA.SetActive(false);
        }
        else
        {
            this.pressA.SetActive(true);
        }

        if (this.newGame.activeInHierarchy == true)
        {
            this.newGame.SetActive(false);
        }
        else
        {
            this.newGame.SetActive(true);
            // Selecting the new-game button gives keyboard and gamepad navigation a starting
            // point.
            EventSystem.current.SetSelectedGameObject(newGame);
        }

        if (this.loadGame.activeInHierarchy == true)
        {
            this.loadGame.SetActive(false);
        }
        else
        {
            this.loadGame.SetActive(true);
        }
    }

    /// <summary>
    /// Starts from Initialize's blank state, so nothing of an earlier game carries over, then sets
    /// the new game's part. Money starts at 1000 and gems at 0.
    /// </summary>
    private void SetupMotherBrain(int useSaveFile, string name)
    {
        MotherBrain.Initialize();
        MotherBrain.SaveFileNo = useSaveFile;
        MotherBrain.SaveFileName = name;
        MotherBrain.Gems = 0;
        MotherBrain.Money = 1000;
        MotherBrain.EquipInventory = buildStartingInventory(); //build up debug inventory

        // Party must exist before SetupPlayerCharacter, which adds the hero to it.
        MotherBrain.Party = new List<SafeEntity>();
        SetupPlayerCharacter();
        MotherBrain.ChestMemory = new List<RestoreChest>();
        MotherBrain.CollectedGems = new List<int>();
        MotherBrain.DefeatedEnemies = new List<int>();
        MotherBrain.OpenedChests = new List<int>();
        MotherBrain.PlayerPosition = this.StartPosition;
        MotherBrain.PlayerLocation = this.StartScene;
        Debug.Log("Set PL to " + MotherBrain.PlayerLocation);
        MotherBrain.StoreLocation = 1;
    }

    private void SetupPlayerCharacter()
    {
        SafeEntity player = new SafeEntity();
        player.SetName("Name");

        player.SetStats(prepareStartingStats());
        // Max HP comes from StatCalculator applied to the first entry of the hero's copied stats,
        // and current HP starts full at that same value.
        int playerHP = StatCalculator.CalculateMaxHP(player.CopyEntStats()[0]);
        player.SetMaxHP(playerHP);
        player.SetHP(playerHP);
        Debug.Log("player hp " + playerHP);
        player.SetHandOne(WarswordMailbreaker.GetNewWarswordMailbreaker());

        MotherBrain.Party.Add(player);
    }

    /// <summary>
    /// Starting values are STR 5, DEF 2, MAG 2, SPD 3, LUCK 1, SKL 3 and CRIT 3, added in that
    /// order.
    /// </summary>
    private List<SafeStat> prepareStartingStats()
    {
        List<SafeStat> newStats = new List<SafeStat>();

        SafeStat str = new SafeStat(SafeStat.StatTypes.Strength, 5.0f);
        str.SetName("STR");
        newStats.Add(str);

        SafeStat def = new SafeStat(SafeStat.StatTypes.Defense, 2.0f);
        def.SetName("DEF");
        newStats.Add(def);

        SafeStat mag = new SafeStat(SafeStat.StatTypes.Magick, 2.0f);
        mag.SetName("MAG");
        newStats.Add(mag);

        SafeStat spd = new SafeStat(SafeStat.StatTypes.Speed, 3.0f);
        spd.SetName("SPD");
        newStats.Add(spd);

        SafeStat lck = new SafeStat(SafeStat.StatTypes.Luck, 1.0f);
        lck.SetName("LUCK");
        newStats.Add(lck);

        SafeStat skl = new SafeStat(SafeStat.StatTypes.Skill, 3.0f);
        skl.SetName("SKL");
        newStats.Add(skl);

        SafeStat crt = new SafeStat(SafeStat.StatTypes.Critical, 3.0f);
        crt.SetName("CRIT");
        newStats.Add(crt);

        return newStats;
    }

    /// <summary>
    /// Gives fifteen entries, with ClaudianRapier added twice.
    /// </summary>
    private List<SafeWeapon> buildStartingInventory()
    {
        List<SafeWeapon> debugWeps = new List<SafeWeapon>();
        debugWeps.Add(ClaudianRapier.GetNewClaudianRapier());
        debugWeps.Add(ShottorSword.GetNewShottorSword());
        debugWeps.Add(AthletesJavelin.GetNewAthletesJavelin());
        debugWeps.Add(PuvapiRaiderSword.GetNewPuvapiRaiderSword());
        debugWeps.Add(WarswordMailbreaker.GetNewWarswordMailbreaker());
        debugWeps.Add(OceanBrace.GetNewOceanBrace());
        debugWeps.Add(GiantsLancehead.GetNewGiantsLancehead());
        debugWeps.Add(PuvapiShortsSword.GetNewPuvapiShortsSword());
        debugWeps.Add(Everbrand.GetNewEverbrand());
        debugWeps.Add(HunterTrident.GetNewHunterTrident());
        debugWeps.Add(SwordOfStone.GetNewSwordOfStone());
        debugWeps.Add(GreatAncestorRib.GetNewGreatAncestorRib());
        debugWeps.Add(ClaudianRapier.GetNewClaudianRapier());
        debugWeps.Add(ForgeHammer.GetNewForgeHammer());
        debugWeps.Add(Wildflower.GetNewWildflower());
        return debugWeps;
    }

    /// <summary>
    /// Each ChestInfo id matches its list position from 0 to 7, so an id can be used directly as
    /// the index.
    /// </summary>
    private List<ChestInfo> buildChestArchive()
    {
        List<ChestInfo> chestArchive = new List<ChestInfo>();
        ChestInfo registry000 = new ChestInfo(0, new SafeWeapon()); // 0 value is null
        ChestInfo registry001 = new ChestInfo(1, TrustyBlade.GetNewTrustyBlade());
        ChestInfo registry002 = new ChestInfo(2, HoneyAxe.GetNewHoneyAxe());
        ChestInfo registry003 = new ChestInfo(3, AshWand.GetNewAshWand());
        ChestInfo registry004 = new ChestInfo(4, BruteAxe.GetNewBruteAxe());
        ChestInfo registry005 = new ChestInfo(5, LichKnife.GetNewLichKnife());
        ChestInfo registry006 = new ChestInfo(6, LichLordblade.GetNewLichLordblade());
        ChestInfo registry007 = new ChestInfo(7, ThornWand.GetNewThornWand());

        chestArchive.Add(registry000);
        chestArchive.Add(registry001);
        chestArchive.Add(registry002);
        chestArchive.Add(registry003);
        chestArchive.Add(registry004);
        chestArchive.Add(registry005);
        chestArchive.Add(registry006);
        chestArchive.Add(registry007);

        return chestArchive;
    }
}
