/*
 * What the world shares: the elements and materials of entities and weapons, the player look-up,
 * the prefabs loaded from Resources, and the memory of where the player and dropped chests were
 * when a menu scene takes over.
 */
using UnityEngine;

public class SafeWorld
{
    // None is every entity's and weapon's default element.
    public enum Elements { None, Wood, Fire, Water, Metal, Earth }

    public enum Materials { None }

    public static GameObject FindPlayer()
    {
        return GameObject.FindGameObjectWithTag("Player");
    }

    public static GameObject SmallTextPrefab()
    {
        return (GameObject)Resources.Load("UI/Small-Text");
    }

    public static GameObject DialogueBoxPrefab()
    {
        return (GameObject)Resources.Load("UI/Dialogue-Box");
    }

    public static GameObject FountainGoldPrefab()
    {
        return (GameObject)Resources.Load("UI/Fountain-Gold");
    }

    public static GameObject GoldPrefab()
    {
        return (GameObject)Resources.Load("Effects/Gold");
    }

    public static GameObject HitEmitterPrefab()
    {
        return (GameObject)Resources.Load("Effects/Hit-Emitter");
    }

    public static GameObject GoldEffectPrefab()
    {
        return (GameObject)Resources.Load("Effects/Gold-Effect");
    }

    // PauseMenu.Start puts the player back here when the level loads again.
    public static void RememberPlayerLocation()
    {
        Transform player = FindPlayer().transform;
        MotherBrain.PlayerPosition = player.position;
        MotherBrain.PlayerRotation = player.rotation;
    }

    // PauseMenu.RestoreAllChests respawns the remembered chests.
    public static void RememberChest(GameObject chest)
    {
        int id = chest.GetComponent<Chest>().chestId;
        MotherBrain.ChestMemory.Add(new RestoreChest(id, chest.transform.position, chest.transform.rotation));
    }
}
