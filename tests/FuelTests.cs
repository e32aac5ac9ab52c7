using UnityEngine;
using Xunit;

public class FuelTests
{
    static GameObject refuelButton;

    // The flight level with a tank of that length (Fuel.gameLength) and a refuel pad at x.
    static GameObject Level(float padX = 100, int length = 200000, float h = 0.6f)
    {
        var heli = FlightTests.Level(h);
        Fuel.gameLength = length;
        Scene.Obj("fuel").Add<Fuel>();
        var pad = Scene.Obj("pad", new Vector3(padX, 0.5f, 0));
        pad.Box(new Vector3(10, 2, 10), true);
        pad.Add<Refuel_Script>();
        refuelButton = Scene.Button("refuel", 0.5f, 0.8f, typeof(Refuel_button_script));
        UnityHost.Step();
        return heli;
    }

    // A tap pauses (time stops, objective shown, lever and pedals hidden); a tap again resumes.
    [Fact]
    public void PauseStopsTimeAndHidesTheControls()
    {
        FlightTests.Level(20);
        var objective = Scene.Button("objective", 0.3f, 0.3f, typeof(GUI_objective));
        Scene.Obj("hider").Add<disable_renderer>().packa = FlightTests.lever;
        var pedal = Scene.Button("right", 0.85f, 0.05f, typeof(GUI_tail_rotor));
        UnityHost.Step();
        Scene.Tap(FlightTests.pause);
        float y = FlightTests.heli.transform.position.y, t = Time.time;
        UnityHost.Run(1);
        Assert.True(Pause_script.pauseValue && AudioListener.pause && objective.guiTexture.enabled);
        Assert.Equal(t, Time.time);
        Assert.Equal(y, FlightTests.heli.transform.position.y);
        Assert.False(FlightTests.lever.active || pedal.guiTexture.enabled);
        Scene.Tap(FlightTests.pause);
        UnityHost.Run(1);
        Assert.False(Pause_script.pauseValue || objective.guiTexture.enabled);
        // Once time runs again the helicopter, at 20 m, sinks.
        Assert.True(FlightTests.lever.active && pedal.guiTexture.enabled && FlightTests.heli.transform.position.y < y);
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // An idle rotor burns nothing, a running one burns fuel, the bingo note shows at 20 %, an empty tank spools the rotor down to 0.
    [Fact]
    public void RotorBurnsFuelUntilTheEmptyTankStopsIt()
    {
        // Lever 224 is rotor 0.35, which burns nothing for 2 s. Lever 256 is rotor 0.4, at 1 per
        // second: 36 s take the tank from 50 to about 14. Bingo comes at 20 % = 10, after about 6
        // s more, and the tank is empty within 15 s after that.
        Level(length: 50);
        FlightTests.Lever(224);
        UnityHost.Run(2);
        FlightTests.Lever(256);
        UnityHost.Run(36);
        Assert.InRange(Fuel.timerGui, 11, 15);
        Assert.Null(GameObject.Find("bingo(Clone)"));
        UnityHost.Run(6);
        Assert.True(GameObject.Find("bingo(Clone)").guiTexture.enabled);
        UnityHost.Run(15);
        Assert.True(Fuel.emptyFuel);
        Assert.Equal(0f, helicopter_script.rotor_Velocity);
        Assert.Null(GameObject.Find("bingo(Clone)"));
        // With the tank empty, the lever can no longer spin the rotor up.
        FlightTests.Lever(448);
        UnityHost.Run(1);
        Assert.Equal(0f, helicopter_script.rotor_Velocity);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    static float BurnedInASecond()
    {
        float before = Fuel.timerGui;
        UnityHost.Run(1);
        return before - Fuel.timerGui;
    }

    // On the pad the refuel button shows and a tap fills the tank; off the pad it hides, and the same rotor burns as before.
    [Fact]
    public void RefuelButtonOnThePadFillsTheTank()
    {
        // The pad is under the helicopter, so the refuel button shows.
        Level(padX: 0);
        FlightTests.Lever(256);
        UnityHost.Run(2);
        Assert.True(refuelButton.guiTexture.enabled);
        Assert.True(Fuel.timerGui < 200000);
        float burned = BurnedInASecond();
        Scene.Tap(refuelButton);
        UnityHost.Step();
        // A refuel fills the tank back to gameLength.
        Assert.Equal(200000f, Fuel.timerGui);
        // Lever 448 climbs off the pad within 3 s, which hides the button and ends the refuel.
        FlightTests.Lever(448);
        UnityHost.Run(3);
        Assert.False(refuelButton.guiTexture.enabled || Fuel.refuel);
        FlightTests.Lever(256);
        UnityHost.Run(1.5f);
        Assert.Equal(burned, BurnedInASecond());
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Fuel burns per second 0 at rotor 0.35 and below, 1 below 0.5, 2 below 0.7, 3 above, whatever the frame rate.
    [Theory]
    [InlineData(224f, 0f)]
    [InlineData(256f, 1f)]
    [InlineData(384f, 2f)]
    [InlineData(480f, 3f)]
    public void FuelBurnsFasterAtHigherRotor(float lever, float perSecond)
    {
        Level();
        FlightTests.Lever(lever);
        // 1.5 s first let the rotor settle at the lever's value.
        UnityHost.Run(1.5f);
        Assert.Equal(perSecond, BurnedInASecond());
    }

    // The bingo sound plays when the fuel reaches exactly 5000.
    [Fact]
    public void BingoSoundAt5000()
    {
        // At 1 per second from 5003, the loop stops at 5001 or below, before the sound. About one
        // second more reaches exactly 5000.
        Level(length: 5003);
        var sound = Scene.Obj("bingo", default(Vector3), typeof(AudioSource));
        sound.Add<Bingo_script>().bingoSound = sound.audio;
        FlightTests.Lever(256);
        for (int i = 0; i < 200 && Fuel.timerGui > 5001; i++) UnityHost.Step();
        Assert.False(sound.audio.isPlaying || Fuel.timerGui > 5001);
        UnityHost.Run(1.1f);
        Assert.True(sound.audio.isPlaying);
    }
}
