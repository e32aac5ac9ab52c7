/*
 * On wake, sets helicopter_script.rotor_Velocity to zero and sets the static simLevel flag.
 * GUI_return checks simLevel before forcing a crash.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_rotor : MonoBehaviour
{
    public Texture2D upArrow;
    public AudioClip audioClick;
    [NonSerialized]
    public static bool simLevel;

    public virtual void Awake()
    {
        useGUILayout = false;
        helicopter_script.rotor_Velocity = 0;
        simLevel = true;
    }

    public virtual void Main()
    {
    }
}
