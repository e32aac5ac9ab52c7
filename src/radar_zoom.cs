/*
 * Sets the static zoomIn flag while an object tagged Player is inside this trigger and clears it
 * when such an object leaves. Awake starts the flag as false.
 */
using System;

[Serializable]
public class radar_zoom : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static bool zoomIn;
    public radar_zoom()
    {
    }

    public void Awake()
    {
        radar_zoom.zoomIn = false;
    }

    public void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Player") radar_zoom.zoomIn = true;
    }

    public void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Player") radar_zoom.zoomIn = false;
    }
}
