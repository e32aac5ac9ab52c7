/*
 * Holds only the static complete, splneno and terrorists_dead flags; this class itself never sets
 * or resets them.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_12 : MonoBehaviour
{
	[NonSerialized]
	public static bool complete;

	[NonSerialized]
	public static bool splneno;

	[NonSerialized]
	public static bool terrorists_dead;

	public Complete_mission_12()
	{
	}
}
