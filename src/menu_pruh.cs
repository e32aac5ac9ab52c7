/*
 * Shows its GUI texture only when the screen is exactly 1136 pixels wide, checked once at start.
 */
using System;

[Serializable]
public class menu_pruh : UnityEngine.MonoBehaviour
{
    public menu_pruh()
    {
    }

    public void Start()
    {
        if (UnityEngine.Screen.width == 1136) this.guiTexture.enabled = true; else this.guiTexture.enabled = false;
    }
}
