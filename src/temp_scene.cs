/*
 * Starts an asynchronous load of the scene named in Menu_controls.temp_load and shows its progress
 * as a percentage label.
 */
using UnityEngine;


[System.Serializable]
public class temp_scene : MonoBehaviour
{
	public string scene;
	public AsyncOperation async;
	public GUISkin GUIskin;
	public int counter;
	public AsyncOperation loadOp ;

	public virtual void  Start (){
		
		scene=Menu_controls.temp_load;
		loadOp =Application.LoadLevelAsync(scene);
	}


	public virtual void  OnGUI (){
		
		GUI.skin = GUIskin;

		// progress runs from 0 to 1, so 0.456 becomes 46.
		float loadingProgress= Mathf.Round (loadOp.progress * 100);
		counter++;
		GUI.Label(new Rect  (Screen.width/2, Screen.height/1.1f, +256, 256), Mathf.Round(loadingProgress)+" %");
	}

	public virtual void  Main (){
	}



}
