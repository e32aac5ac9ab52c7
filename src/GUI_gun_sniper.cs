/*
 * Sizes a GUITexture button to the screen width, assigns its texture and clears a shared shooting
 * flag. Awake sets the texture and flag, and Start then sets the pixel inset once for the current
 * width.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_gun_sniper : MonoBehaviour
{
    public Texture2D tex;
    /// <summary>
    /// Static, so every instance shares one value, and each instance clears it again in Awake.
    /// </summary>
    [NonSerialized]
    public static bool shooting;

    /// <summary>
    /// Picks one inset size from the screen width. Wider than 2000 gives 184 by 130. Exactly 1136
    /// moves the origin to (-19, -43) and uses 110 by 75. Exactly 960 uses 110 by 75, and every
    /// other width uses 92 by 65.
    /// </summary>
    public virtual void Start()
    {
        if (Screen.width > 2000)
        {
            // pixelInset returns a copy of the Rect struct, so each edited field is written back
            // before the next field is read.
            Rect rect = guiTexture.pixelInset;
            rect.width = 184f;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.height = 130f;
            guiTexture.pixelInset = rect;
        }
        else if (Screen.width == 1136)
        {
            Rect rect2 = guiTexture.pixelInset;
            rect2.x = -19f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.y = -43f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.width = 110f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.height = 75f;
            guiTexture.pixelInset = rect2;
        }
        else if (Screen.width == 960)
        {
            Rect rect3 = guiTexture.pixelInset;
            rect3.width = 110f;
            guiTexture.pixelInset = rect3;
            rect3 = guiTexture.pixelInset;
            rect3.height = 75f;
            guiTexture.pixelInset = rect3;
        }
        else
        {
            Rect rect4 = guiTexture.pixelInset;
            rect4.width = 92f;
            guiTexture.pixelInset = rect4;
            rect4 = guiTexture.pixelInset;
            rect4.height = 65f;
            guiTexture.pixelInset = rect4;
        }
    }

    public virtual void Awake()
    {
        guiTexture.texture = tex;
        shooting = false;
    }

    public virtual void Main()
    {
    }
}
