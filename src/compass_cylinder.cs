using System;
using UnityEngine;

[System.Serializable]
public class compass_cylinder : MonoBehaviour
{
	
	public	GameObject  mainCamera;
	public	GameObject  flirCamera;
	public	float  normRot;
	
	public	UnityEngine.Texture  hudTex;
	public	UnityEngine.Texture  flirTex;
	
	public	GameObject  compassCam;
	
	public compass_cylinder()
	{
	}
	
	public virtual void  Start()
	{
        mainCamera = GameObject.Find("Cockpit_camera");
        flirCamera = GameObject.Find("Flir_camera");
        compassCam = GameObject.Find("Camera_compass");
		
	}
	
  
    public virtual void  Update()
    {
		bool flag_Value_0 = (bool)true;
		
		if(Flir_script.inCockpit == flag_Value_0 && !helicopter_script.crashedHelicopter)
		{
			normRot = Mathf.Abs(mainCamera.transform.eulerAngles.y);
			
			if(normRot > 360){normRot %= 360;}
			
			float _value_0 = normRot-180;
			Vector3 _eulerAngles_1 = transform.eulerAngles;
			float _temp_0 = _eulerAngles_1.y = _value_0;
            transform.eulerAngles = _eulerAngles_1;
			
			
			compassCam.active = true;
			renderer.enabled = true;
			renderer.material.mainTexture = hudTex;
			
			renderer.material.color = Color.green;
		}
		
		else 
		{
			if(Flir_script.inFlir == flag_Value_0 && !helicopter_script.crashedHelicopter)
			{
				normRot = Mathf.Abs(flirCamera.transform.eulerAngles.y);
			
				if(normRot > 360){normRot %= 360;}
			
				float _value_1 = normRot-180;
				Vector3 _eulerAngles_3 = transform.eulerAngles;
				float _temp_1 = _eulerAngles_3.y = _value_1;
                transform.eulerAngles = _eulerAngles_3;
				
				compassCam.active = true;
				renderer.enabled = true;
				renderer.material.mainTexture = flirTex;
				
				renderer.material.color = Color.white;
				
			}
			else
			{
				compassCam.active = false;
				renderer.enabled = false;
				
				
			}
		
		}
		
    }
}
