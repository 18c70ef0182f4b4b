using System.IO;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The calculator calls Load_Weapons and Load_Mods on this class by name.
/// </summary>
public class Load_File : MonoBehaviour
{
    public static Weapon_Dictionary Load_Weapons(string file_name)
    {
        return new Weapon_Dictionary(Read_File(file_name));
    }

    public static Mod_Dictionary Load_Mods(string file_name)
    {
        return new Mod_Dictionary(Read_File(file_name));
    }

    /// <summary>
    /// Reads the named CSV file from the streaming assets. It waits for the request, since the
    /// calculator uses the result at once.
    /// </summary>
    static string Read_File(string file_name)
    {
        UnityWebRequest request = UnityWebRequest.Get(Path.Combine(Application.streamingAssetsPath, file_name + ".csv"));
        request.SendWebRequest();
        while (!request.isDone) { }
        return request.downloadHandler.text;
    }
}
