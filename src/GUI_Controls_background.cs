/*
 * Sizes a full-screen background GUITexture for the device once at start and then shows it only
 * while ControlsInfo.freeflight is set, rechecking the flag every frame. Start picks a square
 * inset by device, assigns tex and hides the texture, so nothing is drawn until Update sees the
 * flag.
 */
using UnityEngine;
using System;

[Serializable]
public class GUI_Controls_background : MonoBehaviour
{
    public Texture2D tex;

    /// <summary>
    /// Branches are tested in order, so any screen wider than 2000 pixels takes the 1024 inset even
    /// if its generation is named in a later branch; a device matching no branch keeps the inset
    /// set in the editor.
    /// </summary>
    public virtual void Start()
    {		
        //if Retina4
        if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
        {
            // Rect is a struct, so the inset is copied, edited and assigned back; x and y of minus
            // half the size (-512 for 1024) centre the square on the object's position.
            Rect inset = guiTexture.pixelInset;
            inset.x = -512;
            inset.y = -512;
            inset.width = 1024;
            inset.height = 1024;
            guiTexture.pixelInset = inset;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
        {
            Rect inset = guiTexture.pixelInset;
            inset.x = -256;
            inset.y = -256;
            inset.width = 512;
            inset.height = 512;
            guiTexture.pixelInset = inset;
        }
        //if iPhone5
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
        {
            Rect inset = guiTexture.pixelInset;
            inset.x = -256;
            inset.y = -256;
            inset.width = 512;
            inset.height = 512;
            guiTexture.pixelInset = inset;
        }
        //if iPhone4, iPhone4S or iPod touch
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
        {
            Rect inset = guiTexture.pixelInset;
            inset.x = -256;
            inset.y = -256;
            inset.width = 512;
            inset.height = 512;
            guiTexture.pixelInset = inset;
        }	

        // Hidden here; Update enables it on the first frame freeflight is true.
        guiTexture.texture = tex;
        guiTexture.enabled = false;
    }

    public virtual void Update()
    {	
        // Polled each frame with no stored state, so visibility follows the static flag directly.
        if (ControlsInfo.freeflight) // if freeflight
        {
            guiTexture.enabled = true; 
        }
        else
        {
            guiTexture.enabled = false; 
        }
    }
	
    public virtual void Main()
    {
    }
}
