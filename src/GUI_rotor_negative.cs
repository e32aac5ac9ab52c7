/*
 * Holds a down-arrow texture and a click sound, and on wake only turns off GUILayout.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_rotor_negative : MonoBehaviour
{
    public Texture2D downArrow;
    public AudioClip audioClick;

    public virtual void Awake()
    {
        useGUILayout = false;
    }

    public virtual void Main()
    {
    }
}
