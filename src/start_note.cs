using System;
using UnityEngine;

[Serializable]
public class start_note : MonoBehaviour
{
	public Texture2D gui;

	public virtual void Start()
	{
		int num;
		Rect pixelInset;
		int num2;
		Rect pixelInset2;
		int num3;
		Rect pixelInset3;
		int num4;
		Rect pixelInset4;
		int num5;
		Rect pixelInset5;
		int num6;
		Rect pixelInset6;
		int num7;
		Rect pixelInset7;
		int num8;
		Rect pixelInset8;
		int num9;
		Rect pixelInset9;
		int num10;
		Rect pixelInset10;
		int num11;
		Rect pixelInset11;
		int num12;
		Rect pixelInset12;
		int num13;
		Rect pixelInset13;
		int num14;
		Rect pixelInset14;
		int num15;
		Rect pixelInset15;
		int num16;
		Rect pixelInset16;
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			num = -760;
			pixelInset = guiTexture.pixelInset;
			float single;
			pixelInset.x = single = (float)num;
			GUITexture obj = guiTexture;
			Rect rect;
			obj.pixelInset = rect = pixelInset;
			num2 = 260;
			pixelInset2 = guiTexture.pixelInset;
			float single1;
			pixelInset2.y = single1 = (float)num2;
			GUITexture gUITexture = guiTexture;
			Rect rect1;
			gUITexture.pixelInset = rect1 = pixelInset2;
			num3 = 512;
			pixelInset3 = guiTexture.pixelInset;
			float single2;
			pixelInset3.width = single2 = (float)num3;
			GUITexture obj1 = guiTexture;
			Rect rect2;
			obj1.pixelInset = rect2 = pixelInset3;
			num4 = 512;
			pixelInset4 = guiTexture.pixelInset;
			float single3;
			pixelInset4.height = single3 = (float)num4;
			GUITexture gUITexture1 = guiTexture;
			Rect rect3;
			gUITexture1.pixelInset = rect3 = pixelInset4;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			num5 = -380;
			pixelInset5 = guiTexture.pixelInset;
			float single4;
			pixelInset5.x = single4 = (float)num5;
			GUITexture obj2 = guiTexture;
			Rect rect4;
			obj2.pixelInset = rect4 = pixelInset5;
			num6 = 130;
			pixelInset6 = guiTexture.pixelInset;
			float single5;
			pixelInset6.y = single5 = (float)num6;
			GUITexture gUITexture2 = guiTexture;
			Rect rect5;
			gUITexture2.pixelInset = rect5 = pixelInset6;
			num7 = 256;
			pixelInset7 = guiTexture.pixelInset;
			float single6;
			pixelInset7.width = single6 = (float)num7;
			GUITexture obj3 = guiTexture;
			Rect rect6;
			obj3.pixelInset = rect6 = pixelInset7;
			num8 = 256;
			pixelInset8 = guiTexture.pixelInset;
			float single7;
			pixelInset8.height = single7 = (float)num8;
			GUITexture gUITexture3 = guiTexture;
			Rect rect7;
			gUITexture3.pixelInset = rect7 = pixelInset8;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			num9 = -350;
			pixelInset9 = guiTexture.pixelInset;
			float single8;
			pixelInset9.x = single8 = (float)num9;
			GUITexture obj4 = guiTexture;
			Rect rect8;
			obj4.pixelInset = rect8 = pixelInset9;
			num10 = 120;
			pixelInset10 = guiTexture.pixelInset;
			float single9;
			pixelInset10.y = single9 = (float)num10;
			GUITexture gUITexture4 = guiTexture;
			Rect rect9;
			gUITexture4.pixelInset = rect9 = pixelInset10;
			num11 = 256;
			pixelInset11 = guiTexture.pixelInset;
			float single10;
			pixelInset11.width = single10 = (float)num11;
			GUITexture obj5 = guiTexture;
			Rect rect10;
			obj5.pixelInset = rect10 = pixelInset11;
			num12 = 256;
			pixelInset12 = guiTexture.pixelInset;
			float single11;
			pixelInset12.height = single11 = (float)num12;
			GUITexture gUITexture5 = guiTexture;
			Rect rect11;
			gUITexture5.pixelInset = rect11 = pixelInset12;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			num13 = -350;
			pixelInset13 = guiTexture.pixelInset;
			float single12;
			pixelInset13.x = single12 = (float)num13;
			GUITexture obj6 = guiTexture;
			Rect rect12;
			obj6.pixelInset = rect12 = pixelInset13;
			num14 = 120;
			pixelInset14 = guiTexture.pixelInset;
			float single13;
			pixelInset14.y = single13 = (float)num14;
			GUITexture gUITexture6 = guiTexture;
			Rect rect13;
			gUITexture6.pixelInset = rect13 = pixelInset14;
			num15 = 256;
			pixelInset15 = guiTexture.pixelInset;
			float single14;
			pixelInset15.width = single14 = (float)num15;
			GUITexture obj7 = guiTexture;
			Rect rect14;
			obj7.pixelInset = rect14 = pixelInset15;
			num16 = 256;
			pixelInset16 = guiTexture.pixelInset;
			float single15;
			pixelInset16.height = single15 = (float)num16;
			GUITexture gUITexture7 = guiTexture;
			Rect rect15;
			gUITexture7.pixelInset = rect15 = pixelInset16;
		}
		GUITexture obj8 = guiTexture;
		Texture2D _Texture2D = gui;
		obj8.texture = _Texture2D;
	}

	public virtual void Update()
	{
		bool _Boolean = true;
		if (engine_button.engineOff == _Boolean && !helicopter_script.crashedHelicopter)
		{
			((Behaviour)guiTexture).enabled = true;
			return;
		}
		((Behaviour)guiTexture).enabled = false;
	}
}
