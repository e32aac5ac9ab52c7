/*
 * Displays a thin bar texture sized for a few exact screen widths and hides it while FLIR mode is
 * on. Awake assigns and shows the texture, and Start then sets the inset once.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_rotor_bar : MonoBehaviour
{
    public Texture2D rotor_bar;

    public virtual void Start()
    {
        // Only the exact widths 2560, 1920, 1280, 1440 and 1024, and anything below 1024, get a
        // size. A width such as 1366 or 1600 matches none and keeps the scene inset. The 2560 case
        // is the only one that is 6 pixels wide instead of 3.
        if (Screen.width == 2560)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 6f, 1000f);
        }
        else if (Screen.width == 1920)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 700f);
        }
        else if (Screen.width == 1280)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 500f);
        }
        else if (Screen.width == 1440)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 450f);
        }
        else if (Screen.width == 1024)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 400f);
        }
        else if (Screen.width < 1024)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 3f, 380f);
        }
    }

    public virtual void Awake()
    {
        guiTexture.texture = rotor_bar;
        guiTexture.enabled = true;
    }

    public virtual void Update()
    {
        if (Flir_script.inFlir)
        {
            guiTexture.enabled = false;
        }
        else
        {
            guiTexture.enabled = true;
        }
    }

    public virtual void Main()
    {
    }
}
