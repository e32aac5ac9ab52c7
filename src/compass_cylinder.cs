/*
 * Turns a compass cylinder to follow the yaw of the cockpit camera or the FLIR camera, whichever
 * view Flir_script reports. In the cockpit it shows hudTex tinted green, and in FLIR it shows
 * flirTex in white. In any other view, or after a crash, it hides the cylinder and disables its
 * compass camera.
 */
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
        // The three cameras are found by name once, and Update uses them every frame.
        mainCamera = GameObject.Find("Cockpit_camera");
        flirCamera = GameObject.Find("Flir_camera");
        compassCam = GameObject.Find("Camera_compass");
		
	}
	
  
    public virtual void  Update()
    {
		if(Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
		{
			normRot = Mathf.Abs(mainCamera.transform.eulerAngles.y);
			
			if(normRot > 360){normRot %= 360;}
			
			Vector3 eulerAngles = transform.eulerAngles;
			// The cylinder is set 180 degrees from the camera: a camera yaw of 90 gives -90, which
			// Unity reads back as 270.
			eulerAngles.y = normRot-180;
			transform.eulerAngles = eulerAngles;
			
			
			compassCam.active = true;
			renderer.enabled = true;
			renderer.material.mainTexture = hudTex;
			
			renderer.material.color = Color.green;
		}
		
		else 
		{
			if(Flir_script.inFlir && !helicopter_script.crashedHelicopter)
			{
				normRot = Mathf.Abs(flirCamera.transform.eulerAngles.y);
			
				if(normRot > 360){normRot %= 360;}
			
				Vector3 eulerAngles = transform.eulerAngles;
				eulerAngles.y = normRot-180;
				transform.eulerAngles = eulerAngles;
				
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
