/*
 * A helicopter rests on a large ground box beside the lever, engine button and start note. The
 * engine button is tapped off and then on, with 40 s runs so that the rotor can spool down and
 * back up, while the test checks engine_button's static flags and
 * helicopter_script.rotor_Velocity.
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
    // With the lever low, a tap turns the engine off and back on.
    [Fact]
    public void EngineButtonStopsAndRestartsTheRotor()
    {
        Scene.New();
        var heli = Scene.Obj("player_Helicopter", new Vector3(0, 0.6f, 0), typeof(Rigidbody));
        heli.Box(new Vector3(2, 1, 4));
        heli.Add<helicopter_script>();
        Scene.Obj("ground", new Vector3(0, -0.5f, 0)).Box(new Vector3(1000, 1, 1000));
        var lever = Scene.Button("paka", 0.02f, 0.2f);
        lever.Add<paka>().guiSpeedElement = Scene.Obj("speed").transform;
        var engine = Scene.Button("engine", 0.9f, 0.1f);
        engine.Add<engine_button>().startUp_sound = engine.audio;
        var note = Scene.Button("start_note", 0.4f, 0.5f, typeof(start_note));
        UnityHost.Step(5);
        // After five steps the rotor idles at 0.27, compared to three decimals.
        Assert.Equal(0.27f, helicopter_script.rotor_Velocity, 3);

        Scene.Tap(engine);
        Assert.True(engine_button.engineOff);
        UnityHost.Run(40);
        // Forty seconds with the engine off bring the rotor speed to zero or below, and the start
        // note shows.
        Assert.True(helicopter_script.rotor_Velocity <= 0);
        Assert.True(note.guiTexture.enabled);

        Scene.Tap(engine);
        Assert.True(engine_button.starting);
        // This passes when either the note is hidden or engineOff is cleared.
        Assert.False(note.guiTexture.enabled && engine_button.engineOff);
        UnityHost.Run(40);
        // After 40 s the restart must have spooled the rotor back to at least 0.245 and cleared
        // both flags.
        Assert.True(helicopter_script.rotor_Velocity >= 0.245f);
        Assert.False(engine_button.engineOff);
        Assert.False(engine_button.starting);
        Assert.Empty(UnityHost.loggedExceptions);
    }
}
