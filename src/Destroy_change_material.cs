/*
 * While the shared crash flag is set, swaps this object's mesh and material for the wreck mesh and
 * Vrak_Mat.
 */
using UnityEngine;

public class Destroy_change_material : MonoBehaviour {

	
	
	public MeshFilter VrakMesh;
	public Material Vrak_Mat;
	
	void Awake(){
		
		
		
	}
	
	
	void Update () {
		
		if(helicopter_script.crashedHelicopter == true)
		{
			bool done = false;
			
			if(!done)
			{
				(GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = VrakMesh.mesh;
	
				renderer.material = Vrak_Mat;
				
				done = true;
			}
			
			
			
		}
		
	}
}
