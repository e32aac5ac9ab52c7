/*
 * While exactly one touch is held still, moves the object forward at 100 units per second.
 */
using UnityEngine;
using System;

[Serializable]
public class Camera_test_move : MonoBehaviour {

	
	public void  Start (){
	}
	
	public void  Update (){
		if(Input.touchCount == 1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Stationary)
			{
				transform.position = transform.position + transform.forward * 100 * Time.deltaTime;
			}
		}
	}
}
