/*
 * Culls layers 24, 29, 30 and 31 beyond 500 units; entries left at zero keep the far clip plane.
 */
using UnityEngine;

[System.Serializable]
public class layerCullDistances : MonoBehaviour {

	void  Start (){
		var cullCamera = new float[32];
		
		cullCamera[24] = 500;
		cullCamera[29] = 500;
		cullCamera[30] = 500;
		cullCamera[31] = 500;
		
		
		camera.layerCullDistances = cullCamera;
		}	}
