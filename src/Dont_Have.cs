/*
 * Hides a mod by saving its name as a PlayerPrefs key and removing this row.
 */
using UnityEngine;
using TMPro;

public class Dont_Have : MonoBehaviour
{
    public TMP_Text mod_name;

    public void no_mod()
    {
        // Mod_Dictionary skips any name stored here when it loads.
        PlayerPrefs.SetInt(mod_name.text, 1);
        Destroy(gameObject);
    }

}
