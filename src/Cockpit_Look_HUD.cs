/*
 * Same touch-look as Cockpit_Look, but only in cockpit view and only with a single finger, turning
 * this object against the rotation captured in Start.
 */
using UnityEngine;
using System;


[AddComponentMenu("Camera-Control/Mouse Look")]
[Serializable]
public class Cockpit_Look_HUD : MonoBehaviour  {

	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 55;
	public float sensitivityY = 55;

	public float minimumX = -360F;
	public float maximumX = 360F;
	public float minimumY = -60F;
	public float maximumY = 60F;

	[NonSerialized]
	static public float rotationX = 0;
	[NonSerialized]
	static public float rotationY = 0;
	Quaternion originalRotation;
	 public float x ;
	 public float y ;
	 public float z ;
	[NonSerialized]
	static public bool vycentrovat = false;
	
	public Vector3 myCamPos;
	public Vector3 restPosition = new Vector3 (0,0,-1);
	
	public Quaternion calibrationRotation;

	 [NonSerialized]
	 static public bool calibrateFlir = false;

	[NonSerialized]
	static public bool doKokpitu = false;
	
	/// <summary>
	/// Starts the static angles from the helicopter's values.
	/// </summary>
	public void  Awake (){		
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.yHeli;
	}
	  public void  Update (){
		// Resets sensitivity to 5.5 every frame, overriding any inspector value.
		sensitivityX = 5.5f;
		sensitivityY = 5.5f;
		// Only zeroes the angles here; the rotation itself is rebuilt on the next moving touch.
		if (vycentrovat){
			x = 0;
			y =0;
			vycentrovat = false;		
		}
		
		if (Flir_script.inCockpit){
		// When doKokpitu is set, the view snaps back to its start rotation once.
		if(doKokpitu){
		x = 0;
		y = 0;
		transform.localRotation = originalRotation;
		doKokpitu = false;
		}
			if(Pause_script.pauseValue == false){
				
				if(calibrateFlir == true){
					Calibrate();
					calibrateFlir = false;
				}
		
				foreach (Touch screenTouch in Input.touches){				
				
				// Runs only with exactly one touch, and only while that touch is moving.
				if(Input.touchCount > 0 && Input.touchCount < 2)
				{
					if(Input.GetTouch(0).phase == TouchPhase.Moved){
						
						
						if(!(screenTouch.position.x <= Screen.width/5)){
                                     if(!(screenTouch.position.x >= Screen.width - Screen.width/5)){
                                        if(!(screenTouch.position.y <= Screen.height/5)){						
	                                    // Deltas are divided by 10, so a 50-pixel drag adds 5
	                                    // degrees.
	                                    x = x + Input.GetTouch(0).deltaPosition.x/10;
	                                    y = y + Input.GetTouch(0).deltaPosition.y/10;
	                                    y = ClampAngle (y, minimumY, maximumY);
	                                    x = ClampAngle (x, minimumX, maximumX);
	                                    rotationX -= x/sensitivityY;
	                                    rotationY -= y/sensitivityX;
	                                    rotationX = ClampAngle (rotationX, minimumX, maximumX);
	                                    rotationY = ClampAngle (rotationY, minimumY, maximumY);
				}}}
				// Applied on every moving frame, even when the touch is in a border zone and the
				// angles did not change.
				Quaternion xQuaternion = Quaternion.AngleAxis(x, Vector3.up);
	          	Quaternion yQuaternion = Quaternion.AngleAxis(y, Vector3.left);	        
				transform.localRotation = originalRotation * xQuaternion * yQuaternion;
					}}}
			}
		}
	}
	
	public void  Start (){
	
		 myCamPos = transform.position;
		if (rigidbody)
			 rigidbody.freezeRotation = true;
		originalRotation = transform.localRotation;
	}
	
	public static float ClampAngle (float angle, float min, float max) {
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
	
	/// <summary>
	/// Restores the start position and zeroes the static angles, but leaves x, y and the rotation
	/// as they are.
	/// </summary>
	public void  Calibrate (){
		transform.position = myCamPos;
		rotationX = 0;
		rotationY = 0;
	}
}
