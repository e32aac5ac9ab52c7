/*
 * Shows a heading strip only in FLIR mode and turns it with the FLIR camera's yaw, toggling the
 * heading camera object alongside.
 */
using UnityEngine;

public class FLIR_cylinder : MonoBehaviour {
	
	
	GameObject flirCamera;
	public float normRot;
	
	public Texture flirTex;
	
	public GameObject Camera_FlirHeading;
	
	void Start () {
		
		flirCamera = GameObject.Find("Flir_camera");
		Camera_FlirHeading = GameObject.Find("Camera_flirHeading");
		
		renderer.enabled = false;
		
		
	}
	
	void Update () {
		
		if(Flir_script.inFlir == true){
			Camera_FlirHeading.active = true;
			
		normRot = flirCamera.transform.localEulerAngles.y + 180;
		
		if(normRot > 360)
			normRot = normRot % 360;
		
		
		Vector3 angles = transform.localEulerAngles;
		// Yaw 90 gives normRot 270 and a strip angle of -15; yaw 270 wraps to 90 and gives 15.
		angles.y =  -((normRot - 180)/6);
		transform.localEulerAngles = angles;
		
		renderer.enabled = true;
		
		renderer.material.mainTexture = flirTex;
			renderer.material.color = Color.white;
		}
		
		else
		{
			renderer.enabled = false;
			
			Camera_FlirHeading.active = false;
			
		}
	}
}
