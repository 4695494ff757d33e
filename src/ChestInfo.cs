/*
 * Serializable pairing of a chest ID with the weapon it holds.
 */
using UnityEngine;

[System.Serializable]
public class ChestInfo
{

    public int chestId
    {
        get; set;
    }

    public SafeWeapon itemInside
    {
        get; set;
    }

    public ChestInfo(int id, SafeWeapon wpn)
    {
        chestId = id;
        itemInside = wpn;
    }

}
