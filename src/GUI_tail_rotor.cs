/*
 * A right-arrow touch control. While the game is not paused and not in FLIR mode, a resting touch
 * on it sets helicopter_script.tailRotorDirection to 1 and sets the touched flag. Awake shows the
 * arrow and sets the shared multiTouchEnabled flag, and Start sizes the inset for exact widths and
 * clears touched.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_tail_rotor : MonoBehaviour
{
    public Texture2D rightArrow;
    [NonSerialized]
    public static bool touched;
    [NonSerialized]
    public static bool multiTouchEnabled;

    static GUI_tail_rotor()
    {
    }

    public virtual void Start()
    {
        // Each listed width gets a fixed inset. 1024 shifts it 30 pixels left, and widths below
        // 1024 shift it 40 pixels left. Other widths, such as 1366, keep the scene inset.
        if (Screen.width == 2560)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 400f, 256f);
        }
        else if (Screen.width == 1920)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 320f, 180f);
        }
        else if (Screen.width == 1280)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 200f, 128f);
        }
        else if (Screen.width == 1440)
        {
            guiTexture.pixelInset = new Rect(0f, 0f, 200f, 128f);
        }
        else if (Screen.width == 1024)
        {
            guiTexture.pixelInset = new Rect(-30f, 0f, 200f, 128f);
        }
        else if (Screen.width < 1024)
        {
            guiTexture.pixelInset = new Rect(-40f, 0f, 200f, 128f);
        }
        touched = false;
    }

    public virtual void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = true;
        guiTexture.texture = rightArrow;
        multiTouchEnabled = true;
    }

    public virtual void Update()
    {
        if (!Pause_script.pauseValue)
        {
            if (!Flir_script.inFlir)
            {
                guiTexture.enabled = true;
                int num = 0;
                Touch[] touches = Input.touches;
                int length = touches.Length;
                while (num < length)
                {
                    var touch = touches[num];
                    // Only Stationary touches count, so a touch must rest on the arrow. Neither
                    // value is reset here when the touch lifts, and touched is cleared only in
                    // Start.
                    if ((touch.phase == TouchPhase.Stationary) && guiTexture.HitTest(touch.position))
                    {
                        helicopter_script.tailRotorDirection = 1;
                        touched = true;
                    }
                    num++;
                }
            }
            else
            {
                guiTexture.enabled = false;
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
