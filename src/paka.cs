/*
 * Runs the on-screen collective lever. It sizes its texture by screen width and hides it in FLIR
 * view or pause. In normal flight, vertical touch drags on it become a fraction of screen height
 * that is written to helicopter_script.rotor_Velocity and to the guiSpeedElement marker. In FLIR
 * above the ground it pins the rotor to fixed values. Engine start ramps the rotor up through
 * SlowUp, while engine off, a crash, a lost rotor or empty fuel ramp it down through SlowDown.
 */
using System;

[Serializable]
public class paka : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D acx;
    public float forwardForce;
    public UnityEngine.Transform guiSpeedElement;
    private float normalizedSpeed;
    [NonSerialized]
    public static float hodnota;
    public bool rotationTurningOff;
    [NonSerialized]
    public static bool touched;
    public paka()
    {
        this.forwardForce = 1;
        this.normalizedSpeed = 1;
    }

    public void Start()
    {
        UnityEngine.Rect inset;
        // Exact widths 2560, 1920 and 1280/1440/1024 get insets of 220x200, 165x150 and 110x100.
        // Any width under 1024 gets 100x90, and any other width keeps the scene inset.
        if (UnityEngine.Screen.width == 2560)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = 220;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = 200;
            this.guiTexture.pixelInset = inset;
        }
        else if (UnityEngine.Screen.width == 1920)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = 165f;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = 150f;
            this.guiTexture.pixelInset = inset;
        }
        else if (UnityEngine.Screen.width == 1280)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = 110;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = 100;
            this.guiTexture.pixelInset = inset;
        }
        else if (UnityEngine.Screen.width == 1440)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = 110;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = 100;
            this.guiTexture.pixelInset = inset;
        }
        else if (UnityEngine.Screen.width == 1024)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = 110;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = 100;
            this.guiTexture.pixelInset = inset;
        }
        else if (UnityEngine.Screen.width < 1024)
        {
            inset = this.guiTexture.pixelInset;
            inset.width = 100;
            this.guiTexture.pixelInset = inset;
            inset = this.guiTexture.pixelInset;
            inset.height = 90;
            this.guiTexture.pixelInset = inset;
        }
    }

    public void Awake()
    {
        paka.touched = false;
        helicopter_script.crashedHelicopter = false;
        GUI_GameOver.gameOver = false;
        this.guiTexture.texture = this.acx;
        // 0.27 uses the same unit as a touch, a fraction of screen height, so the marker starts at
        // 27% of the height at x 0.02.
        this.normalizedSpeed = 0.27f;
        this.guiSpeedElement.position = new UnityEngine.Vector3(0.02F, this.normalizedSpeed, 10);
    }

    public void Update()
    {
        if (Flir_script.inFlir) this.guiTexture.enabled = false; else if (!Pause_script.pauseValue) this.guiTexture.enabled = true; else this.guiTexture.enabled = false;
        // FLIR control applies only more than 2 units above the ground. At 2 or below, the touch
        // path runs even in FLIR if the engine conditions allow.
        if (Flir_script.inFlir && !(Dashboard_Gauges_Script.groundHit.distance <= 2f))
        {
            // A rotor above 0.5 is set to 0.565 when more than 15 units above the ground, and to
            // 0.57 from 15 down to 2. At 0.5 or below, it is left alone.
            if (!(helicopter_script.rotor_Velocity <= 0.5f)) if (!(Dashboard_Gauges_Script.groundHit.distance <= 15f)) helicopter_script.rotor_Velocity = 0.565f; else helicopter_script.rotor_Velocity = 0.57f;
        }
        else if (!engine_button.engineOff && !helicopter_script.crashedHelicopter && !Rotor_Destruction_Script.main_Rotor_Crashed && !Fuel.emptyFuel)
        {
            UnityEngine.Touch[] touches = UnityEngine.Input.touches;
            // Each moving touch over the lever is checked, so when several qualify the last one in
            // the array decides the value.
            for (int i = 0; i < touches.Length; i++)
            {
                UnityEngine.Touch touch = touches[i];
                if (touch.phase == UnityEngine.TouchPhase.Moved && this.guiTexture.HitTest(touch.position))
                {
                    // Only touches strictly between a quarter and 80% of the height count (1 /
                    // 1.25 = 0.8). On a 1080-pixel screen, y 540 gives 0.5, and y 200 is ignored
                    // because it is under 270.
                    if (!(touch.position.y <= UnityEngine.Screen.height / 4) && !(touch.position.y >= UnityEngine.Screen.height / 1.25f))
                    {
                        paka.hodnota = touch.position.y / UnityEngine.Screen.height;
                        this.normalizedSpeed = touch.position.y / UnityEngine.Screen.height;
                        UnityEngine.Vector3 position = this.guiSpeedElement.position;
                        position.y = this.normalizedSpeed;
                        this.guiSpeedElement.position = position;
                        paka.touched = true;
                    }
                }
            }

            // normalizedSpeed keeps the last accepted touch, so with no touch the rotor holds its
            // setting.
            paka.hodnota = this.normalizedSpeed;
            // During engine start the lever is ignored, and SlowUp is started each frame instead.
            if (!engine_button.starting) helicopter_script.rotor_Velocity = paka.hodnota; else this.StartCoroutine(this.SlowUp());
        }
        else if (!(helicopter_script.rotor_Velocity <= 0)) this.StartCoroutine(this.SlowDown());
    }

    /// <summary>
    /// Started once per frame while the rotor is above 0, it lowers the rotor by 0.0002 regardless
    /// of frame time, so 0.27 reaches 0 in about 1350 frames. The call whose step reaches 0 or
    /// below waits 2 seconds and then sets rotationTurningOff.
    /// </summary>
    public System.Collections.IEnumerator SlowDown()
    {
        if (!(helicopter_script.rotor_Velocity <= 0)) helicopter_script.rotor_Velocity = helicopter_script.rotor_Velocity - 0.0002f;
        if (helicopter_script.rotor_Velocity <= 0)
        {
            yield return new UnityEngine.WaitForSeconds(2);
            this.rotationTurningOff = true;
            yield return null;
        }
    }

    public System.Collections.IEnumerator StopCompletely()
    {
        yield return new UnityEngine.WaitForSeconds(4);
        helicopter_script.rotor_Velocity = 0;
    }

    /// <summary>
    /// Below 0.1 the rotor gains 0.0001 per 1/50 s of frame time, and from 0.1 up to 0.3 twice
    /// that. At 50 frames a second, 0 reaches 0.1 after 1000 frames and 0.3 after 1000 more.
    /// </summary>
    public System.Collections.IEnumerator SlowUp()
    {
        if (!(helicopter_script.rotor_Velocity >= 0.1f)) helicopter_script.rotor_Velocity = helicopter_script.rotor_Velocity + 0.0001f * (UnityEngine.Time.deltaTime * 50);
        else if (!(helicopter_script.rotor_Velocity >= 0.3f)) helicopter_script.rotor_Velocity = helicopter_script.rotor_Velocity + 0.0002f * (UnityEngine.Time.deltaTime * 50);
        // Once the rotor is above 0.245, each call waits 2 seconds and then clears engineOff and
        // starting. Calls started during those 2 seconds also finish, and the rotor keeps rising
        // toward 0.3 in the meantime.
        if (!(helicopter_script.rotor_Velocity <= 0.245f))
        {
            yield return new UnityEngine.WaitForSeconds(2);
            engine_button.engineOff = false;
            engine_button.starting = false;
            yield return null;
        }
    }
}
