/*
 * Closes the application from a UI button.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void quitt()
    {
        Application.Quit();
    }

}
