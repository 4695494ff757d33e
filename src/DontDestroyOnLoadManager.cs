/*
 * Keeps a list of every GameObject passed to the DontDestroyOnLoad extension, so that DestroyAll
 * can later destroy the ones still alive and then empty the list.
 */
using UnityEngine;
using System.Collections.Generic;

public static class DontDestroyOnLoadManager
{
    private static List<GameObject> dontDestroyOnLoadObjects = new List<GameObject>();

    public static void DontDestroyOnLoad(this GameObject obj)
    {
        Object.DontDestroyOnLoad(obj);
        dontDestroyOnLoadObjects.Add(obj);
    }

    public static void DestroyAll()
    {
        // Destroy registered objects
        foreach (GameObject obj in dontDestroyOnLoadObjects)
        {
            // Unity's overloaded equality makes objects already destroyed elsewhere compare as
            // null, so they are skipped.
            if (obj != null)
            {
                Object.Destroy(obj);
            }
        }

        // Clear the list after destroying
        dontDestroyOnLoadObjects.Clear();
    }
}
