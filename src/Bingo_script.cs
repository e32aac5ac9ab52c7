/*
 * Plays the bingo sound on each frame where Fuel.timerGui equals exactly 5000.
 */
using UnityEngine;
using System;

[Serializable]
public class Bingo_script : MonoBehaviour {

	public AudioSource bingoSound;

	public void  Awake (){
	}

		
	public void  Update (){
		if (Fuel.timerGui == 5000){
			bingoSound.Play();
		}
	}
}
