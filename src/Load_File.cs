using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The calculator calls Load_Weapons and Load_Mods on this class by name.
/// </summary>
public class Load_File : MonoBehaviour
{
}
