/*
 * Declares button, sound and shared selection fields; Awake is empty.
 */
using UnityEngine;

[System.Serializable]
public class location_select : MonoBehaviour
{

	public Texture2D btnTex;
	public static bool show;
	public AudioClip click;
	public static int location;
	
	
	void  Awake (){
	
	}

}
