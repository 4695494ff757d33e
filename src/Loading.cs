/*
 * Reads a save slot written by Saving; an empty slot gives null.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class Loading
{
    public static SaveFile GetSaveFile(int slot)
    {
        string path = Saving.SlotPath(slot);
        if (!File.Exists(path))
        {
            return null;
        }

        IFormatter formatter = new BinaryFormatter();
        using (Stream stream = File.OpenRead(path))
        {
            return (SaveFile)formatter.Deserialize(stream);
        }
    }
}
