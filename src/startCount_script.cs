/*
 * Counts app launches in PlayerPrefs: started holds the earlier count (0 on the first run, as
 * GetInt returns 0 for a missing key) and the stored value becomes started+1.
 */
using UnityEngine;

public class startCount_script : MonoBehaviour {
	public static int started;
	public int counter;
	void Awake(){
		started = PlayerPrefs.GetInt ("startCount");
		counter = 1;
		PlayerPrefs.SetInt("startCount",started+counter);
	}
}
