using UnityEngine;
using System.Collections;
using System;
using U3DXT.iOS.GameKit; // XT Leaderboard and Achievements API

[Serializable]
public class Fuel : MonoBehaviour
{
    [NonSerialized]
    public static int gameLength = 200000; // how long will be Game (200000)
    [NonSerialized]
    public static int checkFailed;
    private Vector3 StartPos;
    [NonSerialized]
    public static float Fuel_quantity;
    [NonSerialized]
    public static float timerGui;
    private float timeSinceLastPlay;
    private float timeLeft;
    public bool fuelFlows;
    [NonSerialized]
    public static bool refuel;
    [NonSerialized]
    public static bool emptyFuel;
    public int rozdil; // spread between allFuel and leftFuel
    public GameKitXT csScript; //Achievements
    private bool fuel_achievement;
    private bool fuel_achievement_50;
    private bool checkingTime; // a CheckTime runs: one takes off fuel once a second
    public GameObject achievement_audio;
    [NonSerialized]
    public static int leaderBoard;

    public virtual void Awake()
    {
        // Static fields keep their values across scene loads, so each new Fuel resets them here.
        Fuel_quantity = gameLength; // equal to gameLength at beginning (so player begins with full amount of Fuel)

        fuelFlows = false;
        emptyFuel = false;

        timeLeft = gameLength;
        timeSinceLastPlay = Time.time;

        StartPos = transform.position;
        timerGui = timeLeft;

        // With fuelFlows still false, this first run takes no fuel and ends at once.
        StartCoroutine(CheckTime());
        TimeRemaining();
    }

    public virtual void Update()
    {		
        //Fuel refueling
        if (Fuel.refuel)
        {					
            // While refuel holds, timeLeft is topped back up to gameLength: timeLeft 150000 gives
            // rozdil 50000 and timeLeft 200000, and later frames then give rozdil 0.
            rozdil = (int)(gameLength - timeLeft);			

            timeLeft = rozdil + timeLeft;

            // Clearing emptyFuel lets the block below start CheckTime again.
            emptyFuel = false;

            if (Refuel_button_script.refuelBtnPressed) if (Fuel.refuel) UpdateTimerGui();
        }	

        //checks if rotor is running
        if (!emptyFuel)
        {
            // Fuel burns only above 0.35 rotor velocity; below that CheckTime leaves timeLeft as
            // it is.
            if (helicopter_script.rotor_Velocity > 0.35f) // if rotor is running
            {
                fuelFlows = true;
            }
            else fuelFlows = false;	

            if (Refuel_button_script.refuelBtnPressed) // when Refuel button pressed 
            {
                if (fuelFlows) // if fuel flows (if rotor is running)
                {
                    StartCoroutine(CheckTime());
                    TimeRemaining();
                }
                else fuelFlows = false;
            }
            else // when Refuel button NOT pressed 
            {
                // Started every frame; the checkingTime guard lets only one run take fuel, so the
                // drain stays once a second.
                StartCoroutine(CheckTime());
                TimeRemaining();
            }
        }
    }

    public virtual void UpdateTimerGui()
    {
        timerGui = timeLeft; // timer on refuel GUI button
    }

    private IEnumerator CheckTime()
    {               
        // Later starts end here at once while a run is waiting; without this every frame would
        // take fuel off.
        if (checkingTime) yield break;
        checkingTime = true;

        // A spread left from refuelling is taken off only once, then cleared.
        if (!Fuel.refuel) { timeLeft -= rozdil; rozdil = 0; }

        if (timeLeft > 0) // if Fuel got not empty
        {
            if (fuelFlows)// if fuel flows (if rotor is running)
            {
                // The GUI gets the value before this second's drain, so it shows one step behind
                // timeLeft.
                UpdateTimerGui();
                yield return new WaitForSeconds(1);

                // Drain per second by rotor velocity: below 0.5 takes 1, strictly between 0.5 and
                // 0.7 takes 2, anything else 3.
                if (helicopter_script.rotor_Velocity < 0.5f) // if rotor is running slowly
                {
                    timeLeft -= 1;
                }
                else // if helicopter flies faster (quicker) then fuel timer goes faster.
                {
                    if (!(helicopter_script.rotor_Velocity <= 0.5f) && !(helicopter_script.rotor_Velocity >= 0.7f)) timeLeft -= 2;
                    else timeLeft -= 3; // speed >= 0.7
                }
            }
            else
            { 				
                timeLeft = (int)timeLeft; //no fuel flows: timeLeft stays as it is, a whole number.
            }
        }
        else // is Fuel is empty
        {
            fuelFlows = false;
            // Clamps an overshoot, e.g. 1 left drained by 3 would read -2.
            timeLeft = 0;            
            // Once set, Update starts no more runs until a refuel clears it.
            emptyFuel = true;

            if (Refuel_Script.inRefuelCollider == false) Refuel_Script.refuelReady = false;
            else Refuel_Script.refuelReady = true;

            //rotor slow down (crash)
            if (GUI_rotor.simLevel) // if is Normal Fly Level
            {
                if (helicopter_script.rotor_Velocity > 0.4f)
                {
                    yield return new WaitForSeconds(1);
                    helicopter_script.rotor_Velocity = 0.5f;
                    yield return null;
                    yield return new WaitForSeconds(2);
                    helicopter_script.rotor_Velocity = 0.25f;
                    yield return null;
                    yield return new WaitForSeconds(1);
                    helicopter_script.rotor_Velocity = 0.1f;
                    yield return null;
                }
                else
                {
                    yield return new WaitForSeconds(1);
                    helicopter_script.rotor_Velocity = 0.1f;
                    yield return null;
                    yield return new WaitForSeconds(1);
                    helicopter_script.rotor_Velocity = 0.05f;
                    yield return null;
                    yield return new WaitForSeconds(1);
                    helicopter_script.rotor_Velocity = 0;
                    yield return null;
                }
            }		
        }
        checkingTime = false;
    }	

    public virtual IEnumerator Refueling()
    {        
        yield return new WaitForSeconds(2);
        yield return null;
    }

    /// <summary>
    /// Formats whole seconds as m:ss, e.g. 125 gives "2:05" and 200000 gives "3333:20"; under 60
    /// gives only the two-digit seconds, e.g. "07", and a negative count gives null.
    /// </summary>
    public virtual string TimeRemaining()
    {
        int seconds = (int)timeLeft;

        String min = null; 			
        if (seconds > 59)  min += (seconds / 60) + ":";                           
        if (seconds >= 0)
        {
            String sec = "" + (seconds % 60);
            if (sec.Length < 2) min += "0" + sec;
            else min += sec;
        }	

        return min;
    }
	
    public virtual void Main()
    {
    }
}
