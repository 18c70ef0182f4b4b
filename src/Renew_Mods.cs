using UnityEngine;

/// <summary>
/// Deletes every PlayerPrefs key, so hidden mods load again on the next table parse.
/// </summary>
public class Renew_Mods : MonoBehaviour
{
    public void Renew()
    {
        PlayerPrefs.DeleteAll();
    }
}
