/*
 * Shows a return warning while the shared wrongPosition flag is set and the game is not over. Its
 * Delay coroutine decides after 25 seconds whether the player stayed out too long. In a sim level
 * that destroys this object, marks the helicopter crashed and drops any nonzero rotor velocity to
 * 0.3.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_return : MonoBehaviour
{
    public Texture2D guiReturn;
    [NonSerialized]
    public static bool wrongPosition;
    [NonSerialized]
    public static bool wrongPositionTooLong;

    public virtual void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = false;
        wrongPosition = false;
        wrongPositionTooLong = false;
    }

    public virtual void Update()
    {
        // If the game is over while wrongPosition is set, neither branch runs, so the texture
        // keeps its last state.
        if (wrongPosition)
        {
            if (!GUI_GameOver.gameOver)
            {
                guiTexture.enabled = true;
                guiTexture.texture = guiReturn;
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(25f);
        guiTexture.enabled = false;
        // wrongPosition is read again after the wait, so returning within 25 seconds clears
        // wrongPositionTooLong instead of setting it.
        if (wrongPosition)
        {
            wrongPositionTooLong = true;
            if (GUI_rotor.simLevel)
            {
                // Destroy takes effect at the end of the frame, so the helicopter statics below
                // are still set in this step.
                UnityEngine.Object.Destroy(gameObject);
                helicopter_script.crashedHelicopter = true;
                if (helicopter_script.rotor_Velocity != 0)
                {
                    helicopter_script.rotor_Velocity = 0.3f;
                }
            }
        }
        else
        {
            wrongPositionTooLong = false;
        }
        yield return null;
    }

    public virtual void Main()
    {
    }
}
