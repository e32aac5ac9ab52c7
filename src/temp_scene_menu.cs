/*
 * Chooses the main menu when the freeflight preference is 1 and the missions scene otherwise, then
 * loads it asynchronously and waits until the load finishes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class temp_scene_menu : MonoBehaviour
{
	public string scene;
	public AsyncOperation async;
	public int counter;
	public string loadString;

	public virtual void  Awake (){
		
		// A missing freeflight key reads as 0, which selects missions.
		if(PlayerPrefs.GetInt("freeflight")==1)
			scene="Main_menu";
		else
			scene="missions";
	}

	public virtual System.Collections.IEnumerator  Start (){
		
		
		// Start loading the scene

		yield return StartCoroutine(LoadLevelWithProgress(scene));
		
		
	}
	
	public virtual System.Collections.IEnumerator  LoadLevelWithProgress ( string scene   ){
		AsyncOperation async = Application.LoadLevelAsync(scene);
		while (!async.isDone) yield return null;
	}
	
	
	

	public virtual void  Main (){
	}

}
