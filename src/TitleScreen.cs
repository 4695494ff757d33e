/*
 * Runs the title screen. Submit on the top prompt opens the new/continue choice panel, and its
 * buttons open a slot panel either for a new game or for loading. Both slot panels show three save
 * files read through Loading.GetSaveFile. A new slot fills MotherBrain with a fresh character, the
 * starting inventory and a position, then loads NewGameScene. A load slot copies every saved field
 * into MotherBrain and loads the saved location scene. currentMode decides what responds: Update
 * reacts to Submit only on the top prompt, and CancelButton acts only from a slot panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class TitleScreen : MonoBehaviour
{
    public enum TitleModes//Controls which UI panels show up
    {
        Top, ChoiceSelect, NewFileSelect, LoadFileSelect
    }

    [Header ("New Game starts here:")]
    public string NewGameScene;
    /// <summary>
    /// Becomes MotherBrain.PlayerPosition for a new game; NewGameScene is the scene loaded after
    /// setup.
    /// </summary>
    public Vector3 NewGamePosition;

    [Header("Subscreens")]
    public GameObject pressA;
    public GameObject ChoicePanel;
    public GameObject SaveSelectPanel;
    /// <summary>
    /// Its first three children are the load-slot displays; SaveSelectPanel holds the new-game ones
    /// in the same layout.
    /// </summary>
    public GameObject LoadingPanel;

    TitleModes currentMode;
    AudioSource bb;

    /// <summary>
    /// When true, SaveSlotButton stops the Boombox audio after starting a new game.
    /// </summary>
    public bool debug = true;
    public bool completeInventory = true; //should be false unless debugging

    void Start()
    {
        // Pins the game to 256 by 224 in a full-screen window before anything else runs.
        Screen.SetResolution(256, 224, FullScreenMode.FullScreenWindow);

        // Runs before any menu choice writes slot, party or inventory data into MotherBrain.
        MotherBrain.Initialize();
        bb = Boombox.instance.GetComponent<AudioSource>();
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        currentMode = TitleModes.Top;

    }

    void Update()
    {
        // Only the top prompt reads Submit directly; the other modes are driven by UI button
        // callbacks.
        if (currentMode == TitleModes.Top)
        {
            if (Input.GetButtonUp("Submit"))
            {
                bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort), 1);
                GoToChoiceSelect();
            }
        }
    }

    void NewGameSetup(int saveFileNo, string saveName)
    {
        // support for new data format - disable savefile select when new game starts
        foreach(Transform child in SaveSelectPanel.transform)
        {
            child.gameObject.SetActive(false);
        }
        

        Debug.Log("New game setup");
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmLong), 1);

        // MotherBrain is filled before LoadScene so the new scene starts from these values.
        MotherBrainSetup(saveFileNo, saveName);

        SceneManager.LoadScene(NewGameScene);
    }

    //MotherBrain singleton is set up based on title screen choices
    void MotherBrainSetup(int saveFileNo, string saveName)
    {
        // Slot index 0 to 2, the same index the slot panels pass to Loading.GetSaveFile.
        MotherBrain.SaveFileNo = saveFileNo;
        MotherBrain.SaveFileName = saveName;

        //equipment inventory is divided out because some weapons are special
        //we start the game with a modified version of Claudian's Rapier
        buildStartingInventory(MotherBrain.EquipInventory);  

        //the default character Claudian is a unique entity
        SetupPlayerCharacter(this.name);

        //lastly, position of the default character is set from inspector
        MotherBrain.PlayerPosition = NewGamePosition;
        // Fixed to "GreyOne" whatever NewGameScene holds.
        MotherBrain.PlayerLocation = "GreyOne"; 
        Debug.Log("Set PL to " + MotherBrain.PlayerLocation);
    }

    /// <summary>
    /// Rebuilds MotherBrain from slot saveFileNo without writing anything back. Weapons, chests and
    /// the lead entity pass through ObjectCopier.Clone, and the int and string lists are copied
    /// into new lists, so MotherBrain's lists are never the SaveFile's own list objects.
    /// </summary>
    void MotherBrainContinueLoad(int saveFileNo)
    {
        //we don't have to save and load, we can just set variables in MotherBrain
        SaveFile deLoad = Loading.GetSaveFile(saveFileNo);
        // An empty slot ("New Save File") has nothing to load: the slot panel stays.
        if (deLoad == null)
        {
            return;
        }

        // support for new data format - disable savefile select when new game starts
        foreach (Transform child in LoadingPanel.transform)
        {
            child.gameObject.SetActive(false);
        }

        //store save file number and name
        MotherBrain.SaveFileNo = saveFileNo;
        MotherBrain.SaveFileName = deLoad.saveName;

        // continue run LOADS PARTY FROM SAVE FILE: 
        MotherBrain.Party = new List<SafeEntity>();
        // Only the first saved party member is restored.
        MotherBrain.Party.Add(ObjectCopier.Clone<SafeEntity>(deLoad.party[0]));  
        MotherBrain.Mastery = deLoad.mastery; //mastery levels
        MotherBrain.EquipIndex = deLoad.equipIndex; //index of current weapon equipped

        //player initial position, rotation, location
        Vector3 plyPos = new Vector3(deLoad.playerPositionX, deLoad.playerPositionY, deLoad.playerPositionZ);
        MotherBrain.PlayerPosition = plyPos;
        // The save keeps no rotation, so the player faces the starting direction.
        Quaternion plyRot = Quaternion.Euler(Vector3.zero);
        MotherBrain.PlayerRotation = plyRot;
        // Also the scene name passed to LoadScene at the end.
        MotherBrain.PlayerLocation = deLoad.playerLocation;
        Debug.Log("Set PL to " + MotherBrain.PlayerLocation);

        //store stuff
        MotherBrain.StoreLocation = deLoad.storeLocation;
        // New lists are built for the store and the equipment inventories, and each weapon is
        // cloned before it is added.
        MotherBrain.StoreInventory = new List<SafeWeapon>();
        foreach (SafeWeapon wep in deLoad.storeInventory)
        {
            MotherBrain.StoreInventory.Add(ObjectCopier.Clone<SafeWeapon>(wep));
        }

        //camera follower motherbrain info
        MotherBrain.CameraFOV = deLoad.cameraFOV;

        //gems and money
        MotherBrain.Gems = deLoad.gems;
        MotherBrain.Money = deLoad.money;

        //chest respawn / equipment inventory
        MotherBrain.EquipInventory = new List<SafeWeapon>();
        foreach (SafeWeapon wep in deLoad.equipInventory)
        {
            MotherBrain.EquipInventory.Add(ObjectCopier.Clone<SafeWeapon>(wep));
        }

        //chests
        List<RestoreChest> newChestMemory = new List<RestoreChest>();
        foreach (RestoreChest r in deLoad.chestMemory)
        {
            newChestMemory.Add(ObjectCopier.Clone<RestoreChest>(r));
        }

        MotherBrain.ChestMemory = newChestMemory;

        //Restoration lists
        List<int> restoreGems = new List<int>();
        foreach (int g in deLoad.collectedGems)
        {
            restoreGems.Add(g);
        }

        MotherBrain.CollectedGems = restoreGems;

        List<int> restoreEnemies = new List<int>();
        foreach (int g in deLoad.defeatedEnemies)
        {
            restoreEnemies.Add(g);
        }

        MotherBrain.DefeatedEnemies = restoreEnemies;

        List<int> restoreBosses = new List<int>();
        foreach (int g in deLoad.defeatedBosses)
        {
            restoreBosses.Add(g);
        }

        MotherBrain.DefeatedBosses = restoreBosses;

        List<int> restoreChests = new List<int>();
        foreach (int g in deLoad.openedChests)
        {
            restoreChests.Add(g);
        }

        MotherBrain.OpenedChests = restoreChests;

        List<string> restorePeople = new List<string>();
        foreach (string g in deLoad.metPeople)
        {
            restorePeople.Add(g);
        }

        MotherBrain.MetPeople = restorePeople;

        List<int> restoreScrolls = new List<int>();

        // When collectedScrolls is null, MotherBrain.CollectedScrolls keeps whatever value it
        // already had.
        if (deLoad.collectedScrolls != null)
        {
            foreach (int g in deLoad.collectedScrolls)
            {
                restoreScrolls.Add(g);
            }

            MotherBrain.CollectedScrolls = restoreScrolls;
        }

        MotherBrain.LookSensitivity = deLoad.lookSensitivity;
        MotherBrain.InvertHorizontalCam = deLoad.invertHorizontalCam;
        MotherBrain.InvertVerticalCam = deLoad.invertVerticalCam;
        MotherBrain.DisplayDmgNumbers = deLoad.displayDmgNumbers;

        // Cleared so play resumes unpaused; Talker, for one, ignores Submit while Paused is set.
        MotherBrain.Paused = false;
        Debug.Log("SAVE STORED IN MOTHER BRAIN!");

        //start level scene (first level should be saved)
        SceneManager.LoadScene(MotherBrain.PlayerLocation);
    }

    /// <summary>
    /// Builds the lead SafeEntity named after this GameObject, with preset stats, current and max
    /// HP both from strength, and the starting rapier in hand one, then appends it to
    /// MotherBrain.Party.
    /// </summary>
    void SetupPlayerCharacter(string n)
    {
        //BASIC INIT
        SafeEntity c = new SafeEntity();
        //set name
        c.SetName(n);        

        List<SafeStat> stats = prepareStartingStats();

        //set stats
        c.SetStats(stats);

        //use stats to set all other values
        int hp = StatCalculator.CalculateMaxHP(c.CopyEntStats()[0] /*STR*/);
        c.SetMaxHP(hp);
        c.SetHP(hp);

        //give player starting equipped weapon
        c.SetHandOne(ClaudianRapier.GetNewClaudianRapier());

        //store default char in MB
        MotherBrain.Party.Add(c);        
    }

    //set up default player character starting stats
    //preset at the start of the game (and set values used to determine secondary rolled stats)
    //Luck, Speed, Magick, Strength
    List<SafeStat> prepareStartingStats()
    {
        List<SafeStat> returnStats = new List<SafeStat>();

        SafeStat s = new SafeStat(SafeStat.StatTypes.Strength, 4);
        s.SetName("STR");
        returnStats.Add(s);

        SafeStat d = new SafeStat(SafeStat.StatTypes.Defense, 1);
        d.SetName("DEF");
        returnStats.Add(d);

        SafeStat m = new SafeStat(SafeStat.StatTypes.Magick, 2);
        m.SetName("MAG");
        returnStats.Add(m);

        SafeStat sp = new SafeStat(SafeStat.StatTypes.Speed, 3);
        sp.SetName("SPD");
        returnStats.Add(sp);

        SafeStat l = new SafeStat(SafeStat.StatTypes.Luck, 1);
        l.SetName("LUCK");
        returnStats.Add(l);

        SafeStat sk = new SafeStat(SafeStat.StatTypes.Skill, 3);
        sk.SetName("SKL");
        returnStats.Add(sk);

        SafeStat crit = new SafeStat(SafeStat.StatTypes.Critical, 6);
        crit.SetName("CRIT");
        returnStats.Add(crit);

        return returnStats;
    }

    //gives the player the starting rapier
    void buildStartingInventory(List<SafeWeapon> inventory)
    {
        // Cleared first so the rapier is the only entry, whatever the list held before.
        inventory.Clear();
        inventory.Add(ClaudianRapier.GetNewClaudianRapier());
    }

    /// <summary>
    /// Builds weapon ids 1 through 47 from Switchboard, skipping 36, which gives 46 weapons.
    /// </summary>
    List<SafeWeapon> buildCompleteInventory()
    {
        int invMax = 47;
        List<SafeWeapon> newInv = new List<SafeWeapon>();
        for (int i = 1; i <= invMax; i++)
        {
            //id = 0 is nothing (empty hand)
            if (i != 36)
            {
                newInv.Add(Switchboard.GetWeapon(i));
            } 
        }

        return newInv;
    }

    //handleBottomChoice is done by buttons

    void GoToChoiceSelect()
    {
        // Selects the first choice button so keyboard and gamepad navigation start on it.
        currentMode = TitleModes.ChoiceSelect;
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight), 1);
        pressA.SetActive(false);
        ChoicePanel.SetActive(true);
        EventSystem.current.SetSelectedGameObject(ChoicePanel.transform.GetChild(0).gameObject);
        SaveSelectPanel.SetActive(false);
        LoadingPanel.SetActive(false);
    }

    void GoToSaveSelect()
    {
        currentMode = TitleModes.NewFileSelect;
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort), 1);
        pressA.SetActive(false);
        ChoicePanel.SetActive(false);
        SaveSelectPanel.SetActive(true);
        // The first child is both the selected button and the display for save file 0.
        EventSystem.current.SetSelectedGameObject(SaveSelectPanel.transform.GetChild(0).gameObject);
        LoadingPanel.SetActive(false);

        //set up save file displays (fill in the stat text based on save file data)
        PrepareFileDisplays(SaveSelectPanel);
    }

    void GoToLoadSelect()
    {
        currentMode = TitleModes.LoadFileSelect;
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort), 1);
        pressA.SetActive(false);
        ChoicePanel.SetActive(false);
        SaveSelectPanel.SetActive(false);
        LoadingPanel.SetActive(true);
        EventSystem.current.SetSelectedGameObject(LoadingPanel.transform.GetChild(0).gameObject);

        //set up save file displays (fill in the stat text based on save file data)
        PrepareFileDisplays(LoadingPanel);
    }

    /// <summary>
    /// Children 0, 1 and 2 of the panel are taken as the displays for files 0, 1 and 2; a panel
    /// with fewer children makes GetChild throw.
    /// </summary>
    void PrepareFileDisplays(GameObject parentObj)
    {
        //each file action panel should have three stat display panels
        //on for each save file
        //reference each display panel -- currently hardcoded to be index 0,1,2 of the parent obj which contains them all

        GameObject f1Display = parentObj.transform.GetChild(0).gameObject;
        GameObject f2Display = parentObj.transform.GetChild(1).gameObject;
        GameObject f3Display = parentObj.transform.GetChild(2).gameObject;

        SaveFile f1, f2, f3;
        f1 = Loading.GetSaveFile(0);
        f2 = Loading.GetSaveFile(1);
        f3 = Loading.GetSaveFile(2);

        UpdateFileDisplay(f1, f1Display);
        UpdateFileDisplay(f2, f2Display);
        UpdateFileDisplay(f3, f3Display);
    }

    //update ONE of the three file display objects with the relevenat info
    void UpdateFileDisplay(SaveFile saveFile, GameObject displayObj)
    {
        // Null means an empty slot; e.g. slot 1 holding saveName "2" shows "Save 2" with its gem
        // and gold counts, and an empty slot shows "New Save File" and zeros.
        if (saveFile != null)
        {
            //if a valid save file is presented, fill in the info
            //save name
            displayObj.transform.Find("Name").GetComponent<Text>().text = "Save "+saveFile.saveName;
            //gems
            displayObj.transform.Find("GemCt").GetComponent<Text>().text = saveFile.gems.ToString();
            //money
            displayObj.transform.Find("GoldCt").GetComponent<Text>().text = saveFile.money.ToString();
        }
        else
        {
            //in case of a nonentity file, presence of name = "New Save File" indicates it's an empty file
            displayObj.transform.Find("Name").GetComponent<Text>().text = "New Save File";

            //no stats otherwise
            displayObj.transform.Find("GemCt").GetComponent<Text>().text = "0";
            displayObj.transform.Find("GoldCt").GetComponent<Text>().text = "0";
        }
    }

    public void SelectSound()
    {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight), 1);
    }

    //button handling
    public void NewGameButton()
    {
        GoToSaveSelect();
    }

    public void ContinueButton()
    {
        GoToLoadSelect();
    }

    /// <summary>
    /// Index 0, 1 and 2 give names "1", "2" and "3"; any other index, negative or larger, is also
    /// named "3".
    /// </summary>
    public void SaveSlotButton(int index)
    {
        //figure out save name from index
        string saveName = string.Empty;
        if (index == 0) saveName = "1";
        else if (index == 1) saveName = "2";
        else saveName = "3";

        //index == slot number
        NewGameSetup(index, saveName);

        //debug
        if (debug)
        {
            bb.Stop();
        }
    }

    /// <summary>
    /// Stops the Boombox audio whatever debug holds, unlike SaveSlotButton.
    /// </summary>
    public void LoadSlotButton(int index)
    {
        bb.Stop();
        MotherBrainContinueLoad(index);
    }

    /// <summary>
    /// Plays the back sound in every mode but goes back only from a slot panel; selection then
    /// moves to the choice panel's second child, replacing the first-child selection that
    /// GoToChoiceSelect made.
    /// </summary>
    public void CancelButton()
    {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.Backstep));

        if (currentMode == TitleModes.NewFileSelect || currentMode == TitleModes.LoadFileSelect)
        {
            GoToChoiceSelect();
            EventSystem.current.SetSelectedGameObject(ChoicePanel.transform.GetChild(1).gameObject);
        }
    }
}
