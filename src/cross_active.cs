using System;
using UnityEngine;

[System.Serializable]
public class cross_active : MonoBehaviour
{
	
	public	Texture2D cross_active_tex;
	
	public cross_active()
	{
	}
	
	public virtual void  Start()
	{
		bool flag_Value_0 = (bool)true;
		
		Behaviour guiTexture = GetComponent("GUITexture") as Behaviour;
		guiTexture.enabled = false;
		
		
		// PRVNI KONTROLA
		
		if(Resolution_script.lowRes == flag_Value_0)
		{
			
			int _value_0 = (int)(-32);
			Rect _pixelInset_13 = base.guiTexture.pixelInset;
			float _temp_0 = _pixelInset_13.x = _value_0;
            base.guiTexture.pixelInset = _pixelInset_13;
			
			
			int _value_1 = (int)(-27);
			Rect _pixelInset_13_1 = base.guiTexture.pixelInset;
			float _temp_1 = _pixelInset_13_1.y = _value_1;
            base.guiTexture.pixelInset = _pixelInset_13_1;
			
			
			int _value_2 = (int)(64);
			Rect _pixelInset_13_2 = base.guiTexture.pixelInset;
			float _temp_2 = _pixelInset_13_2.width = _value_2;
			base.guiTexture.pixelInset = _pixelInset_13_2;
			
			
			int _value_3 = (int)(64);
			Rect _pixelInset_13_3 = base.guiTexture.pixelInset;
			float _temp_3 = _pixelInset_13_3.height = _value_3;
			base.guiTexture.pixelInset = _pixelInset_13_3;
		
		}
		else
		{
			//DRUHA KONTROLA
			if(iPhoneSettings.generation==iPhoneGeneration.iPhone4 
			|| iPhoneSettings.generation==iPhoneGeneration.iPhone4S 
			|| iPhoneSettings.generation==iPhoneGeneration.iPodTouch4Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen
			|| UnityEngine.Screen.width == 960)
			{
			
				int _value_4 = (int)(-64);
				Rect _pixelInset_5 = base.guiTexture.pixelInset;
				float _temp_4 = _pixelInset_5.x = _value_4;
				base.guiTexture.pixelInset = _pixelInset_5;
				
				
				int _value_5 = (int)(-54);
				Rect _pixelInset_5_1 = base.guiTexture.pixelInset;
				float _temp_5 = _pixelInset_5_1.y = _value_5;
				base.guiTexture.pixelInset = _pixelInset_5_1;
				
				
				int _value_6 = (int)(128);
				Rect _pixelInset_5_2 = base.guiTexture.pixelInset;
				float _temp_6 = _pixelInset_5_2.width = _value_6;
				base.guiTexture.pixelInset = _pixelInset_5_2;
				
				
				int _value_7 = (int)(128);
				Rect _pixelInset_5_3 = base.guiTexture.pixelInset;
				float _temp_7 = _pixelInset_5_3.height = _value_7;
				base.guiTexture.pixelInset = _pixelInset_5_3;
			}
		
			//TRETI KONTROLA
			if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown || UnityEngine.Screen.width == 1136)
			{
        	
				int _value_8 = (int)(-64);
				Rect _pixelInset_5_4 = base.guiTexture.pixelInset;
				float _temp_8 = _pixelInset_5_4.x = _value_8;
				base.guiTexture.pixelInset = _pixelInset_5_4;
				
				
				int _value_9 = (int)(-54);
				Rect _pixelInset_5_5 = base.guiTexture.pixelInset;
				float _temp_9 = _pixelInset_5_5.y = _value_9;
				base.guiTexture.pixelInset = _pixelInset_5_5;
				
				
				int _value_10 = (int)(128);
				Rect _pixelInset_5_6 = base.guiTexture.pixelInset;
				float _temp_10 = _pixelInset_5_6.width = _value_10;
				base.guiTexture.pixelInset = _pixelInset_5_6;
				
				
				int _value_11 = (int)(128);
				Rect _pixelInset_5_7 = base.guiTexture.pixelInset;
				float _temp_11 = _pixelInset_5_7.height = _value_11;
				base.guiTexture.pixelInset = _pixelInset_5_7;
			}
		}
		
		
		base.guiTexture.texture = this.cross_active_tex;
	}
	
    // Update is called once per frame
    public virtual void  Update()
    {
		
		 bool flag_Value_0 = (bool)true;
		
		if(target_helfires.cross_active == flag_Value_0 && Flir_script.inFlir == flag_Value_0)
		{
			
			Behaviour guiTexture = GetComponent("GUITexture") as Behaviour;
			guiTexture.enabled = true;
			
			base.guiTexture.color = Color.white;
			
		}else if(target_helfires.cross_active == flag_Value_0 && Flir_script.inCockpit == flag_Value_0)
		{
			Behaviour guiTexture = GetComponent("GUITexture") as Behaviour;
			guiTexture.enabled = true;
			
			base.guiTexture.color = Color.green;
		}else{
			
			Behaviour guiTexture = GetComponent("GUITexture") as Behaviour;
			guiTexture.enabled = false;
		}
		if(base.guiTexture.enabled && Input.GetMouseButtonDown(0) && base.guiTexture.HitTest(Input.mousePosition))
			target_helfires.tempLocked = true;
    }
}
