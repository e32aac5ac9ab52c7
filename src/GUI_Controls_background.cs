using UnityEngine;
using System;

[Serializable]
public class GUI_Controls_background : MonoBehaviour
{
    public Texture2D tex;

    public virtual void Start()
    {		
        //if Retina4
        if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
        {
            int temp_05 = -512;
            Rect temp_65 = guiTexture.pixelInset;
            float temp_66 = temp_65.x = temp_05;
            guiTexture.pixelInset = temp_65;
            int temp_06 = -512;
            Rect temp_67 = guiTexture.pixelInset;
            float temp_68 = temp_67.y = temp_06;
            guiTexture.pixelInset = temp_67;
            int temp_07 = 1024;
            Rect temp_69 = guiTexture.pixelInset;
            float temp_70 = temp_69.width = temp_07;
            guiTexture.pixelInset = temp_69;
            int temp_08 = 1024;
            Rect temp_71 = guiTexture.pixelInset;
            float temp_72 = temp_71.height = temp_08;
            guiTexture.pixelInset = temp_71;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
        {
            int temp_09 = -256;
            Rect temp_73 = guiTexture.pixelInset;
            float temp_74 = temp_73.x = temp_09;
            guiTexture.pixelInset = temp_73;
            int temp_10 = -256;
            Rect temp_75 = guiTexture.pixelInset;
            float temp_76 = temp_75.y = temp_10;
            guiTexture.pixelInset = temp_75;
            int temp_11 = 512;
            Rect temp_77 = guiTexture.pixelInset;
            float temp_78 = temp_77.width = temp_11;
            guiTexture.pixelInset = temp_77;
            int temp_12 = 512;
            Rect temp_79 = guiTexture.pixelInset;
            float temp_80 = temp_79.height = temp_12;
            guiTexture.pixelInset = temp_79;
        }
        //if iPhone5
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
        {
            int temp_05 = -256;
            Rect temp_65 = guiTexture.pixelInset;
            float temp_66 = temp_65.x = temp_05;
            guiTexture.pixelInset = temp_65;
            int temp_06 = -256;
            Rect temp_67 = guiTexture.pixelInset;
            float temp_68 = temp_67.y = temp_06;
            guiTexture.pixelInset = temp_67;
            int temp_07 = 512;
            Rect temp_69 = guiTexture.pixelInset;
            float temp_70 = temp_69.width = temp_07;
            guiTexture.pixelInset = temp_69;
            int temp_08 = 512;
            Rect temp_71 = guiTexture.pixelInset;
            float temp_72 = temp_71.height = temp_08;
            guiTexture.pixelInset = temp_71;
        }
        //if iPhone4, iPhone4S or iPod touch
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
        {
            int temp_09 = -256;
            Rect temp_73 = guiTexture.pixelInset;
            float temp_74 = temp_73.x = temp_09;
            guiTexture.pixelInset = temp_73;
            int temp_10 = -256;
            Rect temp_75 = guiTexture.pixelInset;
            float temp_76 = temp_75.y = temp_10;
            guiTexture.pixelInset = temp_75;
            int temp_11 = 512;
            Rect temp_77 = guiTexture.pixelInset;
            float temp_78 = temp_77.width = temp_11;
            guiTexture.pixelInset = temp_77;
            int temp_12 = 512;
            Rect temp_79 = guiTexture.pixelInset;
            float temp_80 = temp_79.height = temp_12;
            guiTexture.pixelInset = temp_79;
        }	

        guiTexture.texture = tex;
        guiTexture.enabled = false;
    }

    public virtual void Update()
    {	
        bool temp_01 = true;
        if (ControlsInfo.freeflight == temp_01) // if freeflight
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
