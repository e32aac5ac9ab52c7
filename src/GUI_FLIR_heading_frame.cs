using UnityEngine;
using System;

[Serializable]
public class GUI_FLIR_heading_frame : MonoBehaviour
{
	public virtual void Start()
	{			
		//if Retina4
		if (Screen.width > 2000 || iPhoneSettings.generation== iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen) 
		{
			int temp_05 = -200;
			Rect temp_65 = guiTexture.pixelInset; 
			float temp_66 = temp_65.x = temp_05; 
			guiTexture.pixelInset = temp_65;
			int temp_06 = -670;
			Rect temp_67 = guiTexture.pixelInset; 
			float temp_68 = temp_67.y = temp_06; 
			guiTexture.pixelInset = temp_67;
			int temp_07 = 400;
			Rect temp_69 = guiTexture.pixelInset; 
			float temp_70 = temp_69.width = temp_07; 
			guiTexture.pixelInset = temp_69;
			int temp_08 = 140;
			Rect temp_71 = guiTexture.pixelInset; 
			float temp_72 = temp_71.height = temp_08; 
			guiTexture.pixelInset = temp_71;
		} 
		//if iPad2 or iPad mini
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			int temp_09 = -100;
			Rect temp_73 = guiTexture.pixelInset; 
			float temp_74 = temp_73.x = temp_09; 
			guiTexture.pixelInset = temp_73;
			int temp_10 = -335;
			Rect temp_75 = guiTexture.pixelInset; 
			float temp_76 = temp_75.y = temp_10; 
			guiTexture.pixelInset = temp_75;
			int temp_11 = 200;
			Rect temp_77 = guiTexture.pixelInset; 
			float temp_78 = temp_77.width = temp_11; 
			guiTexture.pixelInset = temp_77;
			int temp_12 = 70;
			Rect temp_79 = guiTexture.pixelInset; 
			float temp_80 = temp_79.height = temp_12; 
			guiTexture.pixelInset = temp_79;
		}	
		//if iPhone5
		else if ( iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			int temp_05 = -100;
			Rect temp_65 = guiTexture.pixelInset; 
			float temp_66 = temp_65.x = temp_05; 
			guiTexture.pixelInset = temp_65;
			int temp_06 = -290;
			Rect temp_67 = guiTexture.pixelInset; 
			float temp_68 = temp_67.y = temp_06; 
			guiTexture.pixelInset = temp_67;
			int temp_07 = 200;
			Rect temp_69 = guiTexture.pixelInset; 
			float temp_70 = temp_69.width = temp_07; 
			guiTexture.pixelInset = temp_69;
			int temp_08 = 70;
			Rect temp_71 = guiTexture.pixelInset; 
			float temp_72 = temp_71.height = temp_08; 
			guiTexture.pixelInset = temp_71;
		}
		//iPhone4, iPhone4S, iPod4G, iPod5G
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) 		
		{
			int temp_09 = -100;
			Rect temp_73 = guiTexture.pixelInset; 
			float temp_74 = temp_73.x = temp_09; 
			guiTexture.pixelInset = temp_73;
			int temp_10 = -290;
			Rect temp_75 = guiTexture.pixelInset; 
			float temp_76 = temp_75.y = temp_10; 
			guiTexture.pixelInset = temp_75;
			int temp_11 = 200;
			Rect temp_77 = guiTexture.pixelInset; 
			float temp_78 = temp_77.width = temp_11; 
			guiTexture.pixelInset = temp_77;
			int temp_12 = 70;
			Rect temp_79 = guiTexture.pixelInset; 
			float temp_80 = temp_79.height = temp_12; 
			guiTexture.pixelInset = temp_79;
		}
	}
	
	public virtual void Update()
	{				
		bool temp_01 = true;
		if (Flir_script.inFlir == temp_01) // if in FLIR 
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
