/*
 * Fires the helicopter's twin guns. When GUI_rockets.shooting is set and the fire timer has
 * reached weapon_Fire_Delay, it spawns two bullets and pushes them forward. It shows muzzle
 * effects at the cockpit or outside spawn points depending on the view, plays the sound, uses one
 * round and clears the flag. The static ammo count is reset to 2000 at wake.
 */
using System;

[Serializable]
public class oh6_gun : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform bulletPrefab;
    public UnityEngine.Transform machine_gun_effect;
    public int savedTime;
    [NonSerialized]
    public static int bullet_amount;
    public float fireRate;
    private float nextFire;
    public UnityEngine.AudioSource gunSound;
    /// <summary>
    /// Seconds required between shots, 0.07. weapon_Fire_Timer counts up by frame time and is
    /// zeroed on each shot.
    /// </summary>
    private float weapon_Fire_Delay;
    private float weapon_Fire_Timer;
    private UnityEngine.Transform bulletL;
    private UnityEngine.Transform bulletR;
    public UnityEngine.GameObject rocket_spawnPointL;
    public UnityEngine.GameObject rocket_spawnPointR;
    public UnityEngine.GameObject rocket_spawnPointL_Cockpit;
    public UnityEngine.GameObject rocket_spawnPointR_Cockpit;
    public oh6_gun()
    {
        this.fireRate = 0.1F;
        this.weapon_Fire_Delay = 0.07F;
    }

    public void Awake()
    {
        oh6_gun.bullet_amount = 2000;
    }

    public void Update()
    {
        // At 60 frames a second (about 0.0167 s each), the timer reaches 0.07 on the fifth frame
        // after a shot (about 0.083 s), so shots come every fifth frame.
        if (GUI_rockets.shooting && !(this.weapon_Fire_Timer < this.weapon_Fire_Delay) && oh6_gun.bullet_amount > 0)
        {
            this.bulletL = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.bulletPrefab, this.rocket_spawnPointL.transform.position, this.rocket_spawnPointL.transform.rotation);
            this.bulletR = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.bulletPrefab, this.rocket_spawnPointR.transform.position, this.rocket_spawnPointR.transform.rotation);
            // Both bullets are pushed with force 2000 along the helicopter's forward axis, not the
            // spawn points' own axes.
            this.bulletL.rigidbody.AddForce(this.transform.forward * 2000);
            this.bulletR.rigidbody.AddForce(this.transform.forward * 2000);
            if (!Flir_script.inCockpit)
            {
                UnityEngine.Object.Instantiate(this.machine_gun_effect, this.rocket_spawnPointL.transform.position, this.rocket_spawnPointL.transform.rotation);
                UnityEngine.Object.Instantiate(this.machine_gun_effect, this.rocket_spawnPointR.transform.position, this.rocket_spawnPointR.transform.rotation);
            }
            else
            {
                UnityEngine.Object.Instantiate(this.machine_gun_effect, this.rocket_spawnPointL_Cockpit.transform.position, this.rocket_spawnPointL_Cockpit.transform.rotation);
                UnityEngine.Object.Instantiate(this.machine_gun_effect, this.rocket_spawnPointR_Cockpit.transform.position, this.rocket_spawnPointR_Cockpit.transform.rotation);
            }

            this.weapon_Fire_Timer = 0;
            this.gunSound.Play();
            // One decrement covers both bullets, so 2000 rounds allow 2000 paired shots.
            --oh6_gun.bullet_amount;
            this.weapon_Fire_Timer = 0;
            // Each shot consumes the request. A request made before the delay has passed stays set
            // until a shot can fire.
            GUI_rockets.shooting = false;
        }

        this.weapon_Fire_Timer = this.weapon_Fire_Timer + UnityEngine.Time.deltaTime;
    }
}
