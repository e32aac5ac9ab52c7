/*
 * Sizes a fire button to the screen width, and outside FLIR mode sets the static shooting flag
 * when a resting touch is on it. In FLIR mode it swaps to the tex_none texture and ignores
 * touches. Awake sets the texture and clears the flag, Start resizes once, and Update scans every
 * touch each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_rockets : MonoBehaviour
{
    public Texture2D tex;
    public Texture2D tex_none;
    [NonSerialized]
    public static bool shooting;

    public virtual void Start()
    {
        // Widths above 2000 use 188 by 124. Exactly 1136 moves the origin to (-19, -17) and uses
        // 110 by 75. Exactly 960 uses 110 by 75, and every other width uses 94 by 62.
        if (Screen.width > 2000)
        {
            // pixelInset returns a copy of the Rect struct, so each edited field is written back
            // before the next field is read.
            Rect rect = guiTexture.pixelInset;
            rect.width = 188f;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.height = 124f;
            guiTexture.pixelInset = rect;
        }
        else if (Screen.width == 1136)
        {
            Rect rect2 = guiTexture.pixelInset;
            rect2.x = -19f;
            guiTexture.pixelInset = rect2;
            rect2 = guiTexture.pixelInset;
            rect2.y = -17f;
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
            rect4.width = 94f;
            guiTexture.pixelInset = rect4;
            rect4 = guiTexture.pixelInset;
            rect4.height = 62f;
            guiTexture.pixelInset = rect4;
        }
    }

    public virtual void Awake()
    {
        guiTexture.texture = tex;
        shooting = false;
    }

    public virtual void Update()
    {
        if (!Flir_script.inFlir)
        {
            guiTexture.texture = tex;
            int num = 0;
            Touch[] touches = Input.touches;
            int length = touches.Length;
            while (num < length)
            {
                var touch = touches[num];
                // Only Stationary touches count, so a touch that is just beginning or moving does
                // not set the flag. This class sets shooting back to false only in Awake, so once
                // set it stays true here.
                if (((touch.phase == TouchPhase.Stationary) && guiTexture.HitTest(touch.position)) && !shooting)
                {
                    shooting = true;
                }
                num++;
            }
        }
        else
        {
            guiTexture.texture = tex_none;
        }
    }

    public virtual void Main()
    {
    }
}
