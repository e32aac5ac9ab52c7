/*
 * Flies the helicopter on each physics step. A tail-rotor request turns the yaw, the accelerometer
 * minus a stored calibration sets pitch and roll, and lift along the craft's up axis grows with
 * rotor_Velocity. Other scripts drive it through the static fields, and a crash stops all of it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class helicopter_script : MonoBehaviour {

	[NonSerialized]
	static public bool crashedHelicopter = false;
	[NonSerialized]
	static public float rotor_Velocity = 0;
	[NonSerialized]
	static public int tailRotorDirection = 0;
	[NonSerialized]
	static public bool calibratePressed = false;
	[NonSerialized]
	static public float xHeli = 0;
	[NonSerialized]
	static public float yHeli = 0;

	public float maxTilt = 30;
	public float yawSpeed = 45;
	private Vector3 calibration = Vector3.zero;
	private float yaw;

	public void  Awake (){
		crashedHelicopter = false;
		rotor_Velocity = 0;
		tailRotorDirection = 0;
		calibratePressed = false;
		xHeli = 0;
		yHeli = 0;
		// Takes the yaw the object already has. Each step then rebuilds the whole rotation from
		// yaw and tilt, so any other rotation change is overwritten.
		yaw = transform.eulerAngles.y;
	}

	public void  FixedUpdate (){
		if (crashedHelicopter)
			return;
		if (calibratePressed){
			calibration = Input.acceleration;
			calibratePressed = false;
		}
		if (tailRotorDirection == 1)
			yaw += yawSpeed * Time.fixedDeltaTime;
		else if (tailRotorDirection == 2)
			yaw -= yawSpeed * Time.fixedDeltaTime;
		// The pedal request is cleared after every step, so it must be set again each step to keep
		// turning.
		tailRotorDirection = 0;

		Vector3 tilt = Input.acceleration - calibration;
		// Example: acceleration (0, 0.3, -1) with no calibration gives 0.3 × 30 = 9 degrees;
		// beyond ±1 it caps at 30.
		xHeli = Mathf.Clamp(tilt.y, -1, 1) * maxTilt;	// pitch, nose down when positive
		yHeli = Mathf.Clamp(tilt.x, -1, 1) * maxTilt;	// roll, right side down when positive
		transform.rotation = Quaternion.Euler(xHeli, yaw, -yHeli);

		// Lift equals weight when rotor_Velocity is 0.565. At 0.6 it is about 6% more.
		rigidbody.AddForce(transform.up * (rotor_Velocity / 0.565f * rigidbody.mass * 9.81f));
	}
}
