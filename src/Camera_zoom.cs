/*
 * A two-finger pinch moves the main camera along world z, and each touch gets a label.
 */
using UnityEngine;
using System;

[Serializable]
public class Camera_zoom : MonoBehaviour {

	private float touchDifference;
	
	public void  OnGUI (){
		if(Input.touchCount == 2)
		{
			Touch touch1 = Input.GetTouch(0);
			Touch touch2 = Input.GetTouch(1);
		
			float touchDistance = (touch1.position - touch2.position).magnitude;
			// Resetting the baseline when a finger lands makes the first frame move nothing.
			if (touch1.phase == TouchPhase.Began || touch2.phase == TouchPhase.Began) touchDifference = touchDistance;
		
			// Spreading the fingers from 200 to 250 pixels apart moves z by +0.5.
			float newZ = Camera.main.transform.position.z + (touchDistance - touchDifference) / 100;
		
			Vector3 posZ = Camera.main.transform.position;
			posZ.z = newZ;
			Camera.main.transform.position = posZ;	
		
			touchDifference = touchDistance;
		
			for(int i = 0; i < 2; i++)
			{
				float touchX = Input.GetTouch(i).position.x;
				float touchY = Input.GetTouch(i).position.y;
				// Flips touch y, measured from the bottom, into GUI y against a fixed height of
				// 320.
				GUI.Label( new Rect(touchX, 320 - touchY, 300, 20), "Touch#" + (i + 1) );
			}
		}
	
	}
}
