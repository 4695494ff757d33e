/*
 * Serializable record of a chest's ID with the position and rotation it had, filled by the
 * constructor.
 */
using UnityEngine;

[System.Serializable]
public class RestoreChest
{
    public int chestID
    {
        get; set;
    }
    public Vector3 position
    {
        get; set;
    }
    public Quaternion rotation
    {
        get; set;
    }

    public RestoreChest(int id, Vector3 pos, Quaternion rot)
    {
        chestID = id;
        position = pos;
        rotation = rot;
    }

}
