/*
 * Turns the cockpit camera with touch drags in cockpit and FLIR views, and recentres it on a
 * double tap. Drag deltas build up in the yaw x and pitch y angles, which are applied on top of
 * the rotation captured in Start. The static rotationX and rotationY follow them, scaled down by
 * sensitivity. The static flags vycentrovat and calibrateFlir request a reset, and Update clears
 * each one after acting on it.
 */
using UnityEngine;
using System;


[AddComponentMenu("Camera-Control/Mouse Look")]
[Serializable]
public class Cockpit_Look : MonoBehaviour  {

	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 55;
	public float sensitivityY = 55;
	 private float default_sensX;
	 private float default_sensY;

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
	 static public bool moving = false;

	 public float ButtonCooler = 0.5f;
	public int ButtonCount = 0;
	
	public void  Awake (){		
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.yHeli;
		 // Integer division: a 1920-wide screen gives 19.
		 sensitivityX = Screen.width/100;
		 sensitivityY = Screen.width/100;
		 default_sensX = sensitivityX;
		 default_sensY = sensitivityY;
	}
	  public void  Update (){
		// Recentres on the frame after a double tap sets the flag.
		if (vycentrovat){
			x = 0;
			y =0;
			transform.localRotation = originalRotation;
			vycentrovat = false;		
		}
		
		if (Flir_script.inCockpit || Flir_script.inFlir){			
			if(Pause_script.pauseValue == false){
				if(calibrateFlir == true){
					Calibrate();
					calibrateFlir = false;
				}
		
				// Touches in the left fifth, right fifth or bottom fifth of the screen don't turn
				// the view; at 1920×1080 that is x ≤ 384, x ≥ 1536 or y ≤ 216.
				foreach (Touch cockpitTouch in Input.touches){				
				if(Input.touchCount > 0 && Input.touchCount < 3){
				
                          // With two touches and the second one moving, each touch adds its own
                          // delta. Otherwise the first touch's delta is added once for each looped
                          // touch that lies outside the borders.
                          if(Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Moved){
                                    	if(!(cockpitTouch.position.x <= Screen.width/5)
                                            	&& !(cockpitTouch.position.x >= Screen.width - Screen.width/5)
                                                      	&& !(cockpitTouch.position.y <= Screen.height/5)){                            
                                       x = x + cockpitTouch.deltaPosition.x;
	                                    y = y + cockpitTouch.deltaPosition.y;
	                                    y = ClampAngle (y, minimumY, maximumY);
	                                    x = ClampAngle (x, minimumX, maximumX);
	                                    // Yaw feeds rotationX through sensitivityY, and pitch
	                                    // feeds rotationY through sensitivityX; at 1920 wide both
	                                    // are 19, so an x of 38 subtracts 2.
	                                    rotationX -= x/sensitivityY;
	                                    rotationY -= y/sensitivityX;
	                                    rotationX = ClampAngle (rotationX, minimumX, maximumX);
	                                    rotationY = ClampAngle (rotationY, minimumY, maximumY);
	                                    moving = true;
	                                    } else {
	                                    	moving = false;
	                                    }} else {                           
	                            if(!(cockpitTouch.position.x <= Screen.width/5)
                                          && !(cockpitTouch.position.x >= Screen.width - Screen.width/5)
                                                  && !(cockpitTouch.position.y <= Screen.height/5)){
	                                    x = x + Input.GetTouch(0).deltaPosition.x;
	                                    y = y + Input.GetTouch(0).deltaPosition.y;
	                                    y = ClampAngle (y, minimumY, maximumY);
	                                    x = ClampAngle (x, minimumX, maximumX);
	                                    rotationX -= x/sensitivityY;
	                                    rotationY -= y/sensitivityX;
	                                    rotationX = ClampAngle (rotationX, minimumX, maximumX);
	                                    rotationY = ClampAngle (rotationY, minimumY, maximumY);
	                                    moving = true;	
	                            }else {
		                            	moving = false;
		                            }}
	                            Quaternion xQuaternion = Quaternion.AngleAxis(x, Vector3.up);
	                            Quaternion yQuaternion = Quaternion.AngleAxis(y, Vector3.left);
	                            // Yaw about up is applied first, then pitch about left, both
	                            // relative to the starting rotation.
	                            transform.localRotation = originalRotation * xQuaternion* yQuaternion;
					}}
			}
		}

///------------------------------DoubleTap---------------------------------///
  
 if(Input.GetMouseButtonDown (0)){
 
      // Runs in every view, paused or not. A first tap outside the border zones opens a 0.5 s
      // window, and a second tap inside it recentres: taps at 0 s and 0.3 s leave 0.2 s on the
      // cooler with a count of 1, so the second tap sets vycentrovat.
      if(!(Input.mousePosition.x <= Screen.width/5)){
             if(!(Input.mousePosition.x >= Screen.width - Screen.width/5)){
             	    if(!(Input.mousePosition.y <= Screen.height/5)){
                        if(!(ButtonCooler <= 0) && ButtonCount == 1)
                         {
              vycentrovat = true; 
              print("Double tap");
         }

         else 
         {
              ButtonCooler = 0.5f; 
              ButtonCount++;
         }}}}}
         // Once the window runs out, the tap count goes back to 0, so a later tap starts a new
         // pair.
         if(!(ButtonCooler <= 0))
              ButtonCooler -= 1 * Time.deltaTime; // Timer = .5 For glitch control
         else 
              ButtonCount = 0;

	}

	/// <summary>
	/// Runs before the first Update, so originalRotation is set before any rotation is built from
	/// it.
	/// </summary>
	public void  Start (){		
		 myCamPos = transform.position;
		if (rigidbody)
			 rigidbody.freezeRotation = true;
		originalRotation = transform.localRotation;
	}
	
	/// <summary>
	/// Wraps once by 360, then clamps: 400 becomes 40, and -90 with limits of -60 to 60 becomes
	/// -60.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max) {
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}

	
	/// <summary>
	/// Clears both angles and the static copies, and restores the starting rotation.
	/// </summary>
	public void  Calibrate (){
		x = 0; y = 0; transform.localRotation = originalRotation;
		rotationX = 0;
		rotationY = 0;
	}
}
