/*
 * One save slot on disk: the running game as MotherBrain holds it, written by Saving and read back
 * by Loading.
 */
using System.Collections.Generic;

[System.Serializable]
public class SaveFile
{
    public string saveName;
    public List<SafeEntity> party;
    public int mastery;
    public int equipIndex;
    public float playerPositionX;
    public float playerPositionY;
    public float playerPositionZ;
    public string playerLocation;
    public int storeLocation;
    public List<SafeWeapon> storeInventory;
    public float cameraFOV;
    public int gems;
    public int money;
    public List<SafeWeapon> equipInventory;
    public List<RestoreChest> chestMemory;
    public List<int> collectedGems;
    public List<int> defeatedEnemies;
    public List<int> defeatedBosses;
    public List<int> openedChests;
    public List<string> metPeople;
    public List<int> collectedScrolls;
    public int lookSensitivity;
    public bool invertHorizontalCam;
    public bool invertVerticalCam;
    public bool displayDmgNumbers;
}
