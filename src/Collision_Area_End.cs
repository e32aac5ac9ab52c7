/*
 * Ends the game when the object named "Collider" leaves this trigger. While it stays inside,
 * gameOver is cleared on every physics step. On exit, gameOver and GUI_return's
 * wrongPositionTooLong are set and wrongPosition is cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class Collision_Area_End : MonoBehaviour
{
	public Collision_Area_End()
	{
	}

	public virtual void Awake()
	{
		GUI_GameOver.gameOver = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == "Collider")
		{
			GUI_GameOver.gameOver = true;
			GUI_return.wrongPosition = false;
			GUI_return.wrongPositionTooLong = true;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.name == "Collider")
		{
			GUI_GameOver.gameOver = false;
		}
	}
}
