using System;
using UnityEngine;

[System.Serializable]
public class bHot_napis : MonoBehaviour
{
	public bHot_napis()
	{
	}

	public virtual void  Start()
	{
		if (UnityEngine.Screen.width > 2000)
		{
			int _value_0 = (int)(1500);
			Rect _pixelInset_1 = base.guiTexture.pixelInset;
			float _temp_0 = _pixelInset_1.x = _value_0;
            base.guiTexture.pixelInset = _pixelInset_1;
			
			int _value_1 = (int)(400);
			Rect _pixelInset_3 = base.guiTexture.pixelInset;
			float _temp_1 = _pixelInset_3.y = _value_1;
            base.guiTexture.pixelInset = _pixelInset_3;
			
			int _value_2 = (int)(160);
			Rect _pixelInset_5 = base.guiTexture.pixelInset;
			float _temp_2 = _pixelInset_5.width = _value_2;
            base.guiTexture.pixelInset = _pixelInset_5;
			
			int _value_3 = (int)(50);
			Rect _pixelInset_7 = base.guiTexture.pixelInset;
			float _temp_3 = _pixelInset_7.height = _value_3;
            base.guiTexture.pixelInset = _pixelInset_7;
		}
		else
		{
			if (UnityEngine.Screen.width == 1024)
			{
				int _value_4 = (int)(750);
				Rect _pixelInset_9 = base.guiTexture.pixelInset;
				float _temp_4 = _pixelInset_9.x = _value_4;
                base.guiTexture.pixelInset = _pixelInset_9;
				
				int _value_5 = (int)(200);
				Rect _pixelInset_11 = base.guiTexture.pixelInset;
				float _temp_5 = _pixelInset_11.y = _value_5;
                base.guiTexture.pixelInset = _pixelInset_11;
				
				int _value_6 = (int)(80);
				Rect _pixelInset_13 = base.guiTexture.pixelInset;
				float _temp_6 = _pixelInset_13.width = _value_6;
                base.guiTexture.pixelInset = _pixelInset_13;
				
				int _value_7 = (int)(25);
				Rect _pixelInset_15 = base.guiTexture.pixelInset;
				float _temp_7 = _pixelInset_15.height = _value_7;
                base.guiTexture.pixelInset = _pixelInset_15;
			}
			else
			{
				int _value_8 = (int)(80);
				Rect _pixelInset_17 = base.guiTexture.pixelInset;
				float _temp_8 = _pixelInset_17.width = _value_8;
                base.guiTexture.pixelInset = _pixelInset_17;
				
				int _value_9 = (int)(25);
				Rect _pixelInset_19 = base.guiTexture.pixelInset;
				float _temp_9 = _pixelInset_19.height = _value_9;
                base.guiTexture.pixelInset = _pixelInset_19;
			}
		}		
	}
	
	public virtual void  Update()
	{
		bool flag_Value_0 = (bool)true;
		
		if(DTV_script.dtvOn == flag_Value_0)
		{base.guiTexture.GetComponent<GUITexture>().enabled = false;}
		else
		{base.guiTexture.GetComponent<GUITexture>().enabled = true;}
	}
}
