/*
 * Sets splneno once enemy[0] through enemy[4] all lack a rigidbody, after which Update stops
 * checking; enemy needs at least five entries.
 */
using UnityEngine;

[System.Serializable]
public class lod_vip : MonoBehaviour {

	
	
	public GameObject[] enemy;
	
	public static bool splneno;
	
	
	void  Start (){
		splneno = false;
	}
	

	
	void  Update (){
		if(!splneno){
			if(!enemy[0].rigidbody && !enemy[1].rigidbody && !enemy[2].rigidbody && !enemy[3].rigidbody && !enemy[4].rigidbody){
				splneno = true;
			}
			else{
				splneno = false;
			}
		}

		
	
	}
	
	
	
	
	
	
}
