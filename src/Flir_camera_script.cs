/*
 * Keeps the FLIR camera on the helicopter each frame, raised 0.05 units above it.
 */
using UnityEngine;

public class Flir_camera_script : MonoBehaviour {
	
	public static bool gunFired;
	public GameObject origPosition;
	
	public GameObject helicopter;
	
	public float speed = 0.5f;
	
	
	public Transform end;
		
	void Awake(){
		
		origPosition.transform.position = helicopter.transform.position;
		
		transform.gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		

		float orig_y = (helicopter.transform.position.y +0.05f);
		Vector3 pos = transform.position;
		pos.y = orig_y;
		transform.position = pos;
	
	
	}
	
	
	void Update () {
		
		origPosition.transform.position = helicopter.transform.position;
		
		// origPosition was just moved onto the helicopter, so both Lerp ends match and the camera
		// lands on the helicopter position whatever the speed.
		transform.gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);		
		
		// Only the height is then overridden, so the camera sits 0.05 units above the helicopter.
		float orig_y = (helicopter.transform.position.y +0.05f);
		Vector3 pos = transform.position;
		pos.y = orig_y;
		transform.position = pos;
	
	}
}
