using UnityEngine;

[System.Serializable]
public class layerCullDistances : MonoBehaviour {

	void  Start (){
		var cullCamera = new float[32];
		var culCamera2 = cullCamera;
		var culCamera3 = cullCamera;
		var culCamera4 = cullCamera;
		
		cullCamera[24] = 500;
		culCamera2[29] = 500;
		culCamera3[30] = 500;
		culCamera4[31] = 500;
		
		
		camera.layerCullDistances = cullCamera;
		camera.layerCullDistances = culCamera2;
		camera.layerCullDistances = culCamera3;
		camera.layerCullDistances = culCamera4;
		}	}
