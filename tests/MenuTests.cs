using UnityEngine;
using Xunit;

public class MenuTests
{
    // A swipe across the menu: L left, R right, U up, T a touch that does not move.
    static void Swipe(char c)
    {
        // Deltas: R +300, U -100 with dy +300, L and T -300. T ends at the same point as L and
        // differs from it only by having no Moved frame.
        float dx = c == 'R' ? 300 : c == 'U' ? -100 : -300, dy = c == 'U' ? 300 : 0;
        // Every swipe starts at (600, 300).
        UnityHost.Tap(600, 300);
        // One Moved frame halfway along.
        if (c != 'T') { UnityHost.SetTouches(UnityHost.Touch(600 + dx / 2, 300 + dy / 2, TouchPhase.Moved)); UnityHost.Step(); }
        UnityHost.SetTouches(UnityHost.Touch(600 + dx, 300 + dy, TouchPhase.Ended));
        UnityHost.Step();
    }

    // Free flight starts the tutorial flags; Missions loads the missions level, where two swipes pick mission 2 and Simulation sets code 12.
    [Fact]
    public void MenusPickAndStartAMission()
    {
        Scene.New("Main_menu");
        var tapped = new Texture2D("tapped");
        var free = Scene.Button("free", .1f, .1f);
        free.Add<ControlsInfo>().guiFreeFlight_tapped = tapped;
        var missions = Scene.Button("missions", .8f, .1f, typeof(missions_btn));
        GameObject sim = null;
        // Runs when a level loads and builds the missions level; sim is captured here so the test
        // can tap it after the load.
        UnityHost.levelBuilder = l => { Scene.Obj("list").Add<SwipeControl_mission>(); sim = Scene.Button("simulation", .8f, .1f, typeof(simulation_btn)); };
        UnityHost.Step();
        Scene.Tap(free);
        Assert.True(ControlsInfo.flyTutorial && UnibillDemo.game_started);
        Assert.Same(tapped, free.guiTexture.texture);
        Scene.Tap(missions);
        Assert.Equal("missions", Application.loadedLevelName);
        // free == null uses Unity's overloaded comparison, which reports an object destroyed by
        // the level load as null.
        Assert.True(missions_btn.inMissions && free == null);
        Swipe('L');
        Swipe('L');
        // Two left swipes take the choice from 0 to 2.
        Assert.Equal(2, SwipeControl_mission.currentValue);
        Scene.Tap(sim);
        // The code for mission 2 chosen by swipes; the SimulationCodes cases give 1 and 110 for
        // the other two cases.
        Assert.Equal(12, Mission1.mission);
        Assert.True(simulation_btn.flySimulation && sim.audio.isPlaying);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Swipes step the chopper choice within 0..2: left adds, right takes away; vertical or unmoved touches do nothing.
    [Theory]
    [InlineData("LLL", 2)]
    [InlineData("LRR", 0)]
    [InlineData("LU", 1)]
    [InlineData("LT", 1)]
    public void SwipeLimits(string swipes, int value)
    {
        Scene.New("Main_menu");
        Scene.Obj("chopper").Add<SwipeControl>();
        foreach (var c in swipes) Swipe(c);
        Assert.Equal(value, SwipeControl.currentValue);
    }

    // Simulation in the main menu is free flight (1); in the missions list the last mission (10) is code 110.
    [Theory]
    [InlineData("Main_menu", 0, 1)]
    [InlineData("missions", 10, 110)]
    public void SimulationCodes(string level, int swipes, int code)
    {
        Scene.New(level);
        Scene.Obj("list").Add<SwipeControl_mission>();
        var sim = Scene.Button("simulation", .8f, .1f, typeof(simulation_btn));
        for (int i = 0; i < swipes; i++) Swipe('L');
        Scene.Tap(sim);
        Assert.Equal(code, Mission1.mission);
    }

    // Each icon opens its page.
    [Fact]
    public void IconsOpenTheirPages()
    {
        Scene.New("Main_menu");
        var icons = new[] { Scene.Button("fb", .1f, .8f, typeof(Facebook_page)), Scene.Button("chinook", .3f, .8f, typeof(Chinook_icon)), Scene.Button("cobra", .5f, .8f, typeof(Cobra_icon)) };
        // Expected pages, in the same order as the icons.
        var pages = new[] { "https://www.facebook.com/examplegamepage", "https://play.google.com/store/apps/details?id=com.chinook", "https://play.google.com/store/apps/details?id=com.vipercobraops" };
        UnityHost.Step();
        // Nothing is opened before an icon is tapped.
        Assert.Null(UnityHost.openedURL);
        for (int i = 0; i < 3; i++)
        {
            Scene.Tap(icons[i]);
            Assert.Equal(pages[i], UnityHost.openedURL);
        }
    }

    // The restart loader (temp_scene) loads the level Menu_controls.temp_load names and shows its progress.
    [Fact]
    public void RestartLoaderLoadsTheLevel()
    {
        Scene.New("temp_scene");
        Menu_controls.temp_load = "mission3"; // set by GUI_GameOver on the restart tap
        Scene.Obj("loader").Add<temp_scene>();
        string built = null;
        // Records the name of the level the loader asks for.
        UnityHost.levelBuilder = l => built = l;
        UnityHost.Step();
        // The progress text is drawn as "0 %" on the first frame.
        Assert.Contains(UnityHost.drawn, d => "0 %".Equals(d.Value));
        Assert.Equal("mission3", built);
        Assert.Equal("mission3", Application.loadedLevelName);
    }

    // The menu loader goes back to the main menu after free flight (stored preference), else to the missions list.
    [Theory]
    [InlineData(1, "Main_menu")]
    [InlineData(0, "missions")]
    public void MenuLoaderPicksTheMenu(int freeflight, string level)
    {
        Scene.New("temp_scene_menu");
        PlayerPrefs.SetInt("freeflight", freeflight);
        var loader = Scene.Obj("loader").Add<temp_scene_menu>();
        UnityHost.Step();
        Assert.Equal(level, Application.loadedLevelName);
        // The loader object is destroyed once it has loaded the menu.
        Assert.True(loader == null);
    }

    // The menu's music object lives on in the missions level, whose own copy is removed; each start is counted.
    [Fact]
    public void MusicLivesOnAndStartsAreCounted()
    {
        Scene.New("Main_menu");
        // Builds the same menu objects for both levels, so the missions level also gets its own
        // music object.
        System.Func<GameObject> menu = () => { Scene.Obj("reset").Add<variables_reset>(); Scene.Obj("count").Add<startCount_script>(); return Scene.Obj("music").Add<music>().gameObject; };
        var first = menu();
        var missions = Scene.Button("missions", .8f, .1f, typeof(missions_btn));
        GameObject second = null;
        UnityHost.levelBuilder = l => second = menu();
        UnityHost.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("startCount"));
        Scene.Tap(missions);
        UnityHost.Step(2);
        // The first music object survives the load; the missions level's copy is destroyed.
        Assert.True(first != null && second == null);
        // started stays at 1 while the stored startCount reaches 2 after the second level.
        Assert.Equal(1, startCount_script.started);
        Assert.Equal(2, PlayerPrefs.GetInt("startCount"));
        Assert.Empty(UnityHost.loggedExceptions);
    }
}
