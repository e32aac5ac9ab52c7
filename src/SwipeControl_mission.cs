/*
 * Counts horizontal swipes into the static currentValue, kept between 0 and maxValue. A left swipe
 * adds one and a right swipe takes one away.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class SwipeControl_mission : MonoBehaviour {

	public int maxValue = 10;

	[NonSerialized]
	static public int currentValue = 0;

	private Vector2 startPos;
	private bool moved;

	public void  Awake (){
		currentValue = 0;
		moved = false;
	}

	public void  Update (){
		foreach (Touch touch in Input.touches){
			if (touch.phase == TouchPhase.Began){
				startPos = touch.position;
				moved = false;
			} else if (touch.phase == TouchPhase.Moved){
				moved = true;
			} else if (touch.phase == TouchPhase.Ended && moved){
				moved = false;
				Vector2 swipe = touch.position - startPos;
				// Example: a touch from (500, 300) to (300, 320) gives dx -200, which is larger
				// than dy 20. That is a left swipe, so currentValue rises by one unless it is
				// already at maxValue.
				if (Mathf.Abs(swipe.x) > Mathf.Abs(swipe.y)){
					if (swipe.x < 0 && currentValue < maxValue)
						currentValue++;
					else if (swipe.x > 0 && currentValue > 0)
						currentValue--;
				}
			}
		}
	}
}
