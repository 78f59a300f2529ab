/*
 * Play-through tests start a level, then feed it triggers, collisions, clicks, touches, axis
 * values and waits through Engine, using helpers inherited from Play. They check the preferences,
 * HUD texts, scene names and object states that the game leaves. PlayerPrefs are the state shared
 * between a test and the game. A test writes counts such as Star or TotalScore to set up a case
 * and reads Score, Time and ResultType back to see the outcome.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// The plane number picks the spawned object's name: the default plane 1 gives F161(Clone), and
    /// plane 3 gives F163(Clone).
    /// </summary>
    static GameObject StartLevel(int level, int plane = 1)
    {
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("F16No", plane);
        Load("Level");
        return Obj("F16" + plane + "(Clone)");
    }

    /// <summary>
    /// Reads the named virtual axis, which the on-screen controls in the tests below are expected
    /// to drive.
    /// </summary>
    static float Axis(string name) { return CrossPlatformInput.VirtualAxisReference(name).GetValue; }

    static string Text(string name) { return Obj(name).guiText.text; }

    /// <summary>
    /// Compares the unit direction to target with from.forward one axis at a time, each within
    /// Near's default tolerance.
    /// </summary>
    static void Facing(Vector3 target, Transform from)
    {
        Vector3 want = (target - from.position).normalized, got = from.forward;
        Near(want.x, got.x);
        Near(want.y, got.y);
        Near(want.z, got.z);
    }

    [Fact]
    public void G1_start_makes_the_plane_resets_the_counts_and_sets_up_the_controls()
    {
        // These leftover nonzero counts make the zero checks below prove that starting a level
        // resets them.
        PlayerPrefs.SetInt("Star", 4);
        PlayerPrefs.SetInt("Score", 200);
        GameObject plane = StartLevel(2, 3);
        Assert.True(Vector3.Distance(At("Spawn2"), plane.transform.position) < 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Star"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.NotNull(GameObject.Find("SteeringControl(Clone)"));
        Near(0.02f, At("pauseBtn(Clone)").x);
        // Level 2's ring target is 5, as in the theory below, hence 0/5.
        Assert.Equal("STARS : 0/5", Text("Target"));
        Assert.Equal("SCORE : 0", Text("ScoreT"));
    }

    [Theory]
    [InlineData(1, 3)] [InlineData(2, 5)] [InlineData(3, 5)] [InlineData(4, 7)] [InlineData(5, 6)] [InlineData(6, 7)]
    [InlineData(7, 7)] [InlineData(8, 8)] [InlineData(9, 9)] [InlineData(10, 9)] [InlineData(11, 3)]
    public void The_level_is_won_when_the_stars_reach_its_ring_target(int level, int target)
    {
        GameObject plane = StartLevel(level);
        PlayerPrefs.SetInt("Star", target - 2);
        Engine.Trigger(plane, Obj("Ring1"));
        Assert.Equal("", PlayerPrefs.GetString("Time"));
        Engine.Trigger(plane, Obj("Ring2"));
        Assert.NotEqual("", PlayerPrefs.GetString("Time"));
    }

    [Theory]
    [InlineData(1, 60)] [InlineData(2, 100)] [InlineData(3, 100)] [InlineData(4, 120)] [InlineData(5, 120)]
    [InlineData(6, 160)] [InlineData(7, 160)] [InlineData(8, 180)] [InlineData(9, 180)] [InlineData(10, 180)]
    public void The_timer_starts_from_the_level_limit(int level, int seconds)
    {
        StartLevel(level);
        // Right after the load, guiTime must be within 0.05 s of the level's limit, for example
        // 100 s on level 2.
        Near(seconds, TimeManager.guiTime, 0.05f);
    }

    [Theory]
    [InlineData(35, 3000)] [InlineData(30, 3000)] [InlineData(29.9f, 2000)] [InlineData(20, 2000)] [InlineData(19.9f, 1000)]
    public void The_score_follows_the_time_left_at_the_win(float timeLeft, int score)
    {
        GameObject plane = StartLevel(2);
        // With Star at 4, the first ring reaches level 2's target of 5 and wins. The guiTime set
        // just before fixes the time left. The cases pin the bands: 30 or more gives 3000, 20 up
        // to 29.9 gives 2000, and 19.9 gives 1000.
        PlayerPrefs.SetInt("Star", 4);
        TimeManager.guiTime = timeLeft;
        Engine.Trigger(plane, Obj("Ring1"));
        Assert.Equal(score, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void G2_level_1_help_stops_time_until_the_help_page_is_clicked()
    {
        GameObject plane = StartLevel(1);
        Assert.True(Vector3.Distance(At("Spawn1"), plane.transform.position) < 0.1f);
        Engine.Wait(1);
        // One second in, the level 1 help has frozen time with timeScale 0.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("USE MAP TO LOCATE RINGS  ", Text("HelpPopText"));
        // The first BoardGui click swaps helpTexture for indicationSymbol, and the second removes
        // BoardGui and brings helpTexture back. The steering control appears, and timeScale
        // returns to 1, only when helpTexture is clicked.
        Click("BoardGui");
        Assert.True(Obj("indicationSymbol").activeSelf);
        Assert.False(Obj("helpTexture").activeSelf);
        Click("BoardGui");
        Assert.Null(GameObject.Find("BoardGui"));
        Assert.True(Obj("helpTexture").activeSelf);
        Assert.Null(GameObject.Find("SteeringControl(Clone)"));
        Click("helpTexture");
        Assert.NotNull(GameObject.Find("SteeringControl(Clone)"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void G3_coins_stars_and_clocks_count_and_show_on_the_hud()
    {
        GameObject plane = StartLevel(2);
        float timeLeft = TimeManager.guiTime;
        Engine.Trigger(plane, Obj("Coin1"));
        // The coin is gone only after a frame passes, so the Find check follows Engine.Frame; a
        // coin is worth 20.
        Engine.Frame();
        Assert.Equal(20, PlayerPrefs.GetInt("Score"));
        Assert.Null(GameObject.Find("Coin1"));
        Assert.Equal("SCORE : 20", Text("ScoreT"));
        Engine.Trigger(plane, Obj("Ring1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Star"));
        Assert.EndsWith(": 1/5", Text("Target"));
        Engine.Trigger(plane, Obj("Clock"));
        // A clock adds 10 s to the time left read before the pickups; the 0.1 s tolerance covers
        // the frames run since.
        Near(timeLeft + 10, TimeManager.guiTime, 0.1f);
    }

    [Fact]
    public void G4_the_win_stores_time_and_score_then_loads_the_complete_page()
    {
        GameObject plane = StartLevel(2);
        PlayerPrefs.SetInt("Star", 4);
        PlayerPrefs.SetInt("TotalScore", 500);
        Engine.Trigger(plane, Obj("Ring1"));
        // A second pickup in the same frame does not win the level twice.
        Engine.Trigger(plane, Obj("Ring2"));
        // Level 2 starts from 100 s, so a win just after the start stores 01:39 and a score of
        // 3000 for 30 s or more left.
        Assert.Equal("01:39", PlayerPrefs.GetString("Time"));
        Assert.Equal(3000, PlayerPrefs.GetInt("Score"));
        Assert.Equal("", PlayerPrefs.GetString("ResultType"));
        // ResultType stays empty through the delay. After 1.4 s, the score has been added to
        // TotalScore (500 + 3000 = 3500), and LevelResult is loaded with its complete page active.
        Engine.Wait(1.4f);
        Assert.Equal(3500, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal("LevelComplete", PlayerPrefs.GetString("ResultType"));
        Assert.Equal("LevelResult", Engine.SceneName);
        Assert.True(Obj("LevelCompletePage").activeSelf);
    }

    [Fact]
    public void G5_a_crash_explodes_stops_the_jet_and_fails_the_level()
    {
        GameObject plane = StartLevel(2);
        Engine.Collide(plane, Obj("Ring1"));
        Engine.Collide(plane, Obj("Coin1"));
        // Collisions with a ring and a coin still count as pickups, giving the same Star 1 and
        // Score 20 as triggers do in G3.
        Assert.Equal(1, PlayerPrefs.GetInt("Star"));
        Assert.Equal(20, PlayerPrefs.GetInt("Score"));
        Engine.Collide(plane, Obj("Building"));
        // The crash shows the explosion, turns off both plane controllers and sets Attack to 1.
        // Two seconds later the scene is still Level; only 0.2 s after that is the fail stored and
        // the failed page shown.
        Assert.True(Obj("Explosion").activeSelf);
        Assert.False(plane.GetComponent<AeroplaneController>().enabled);
        Assert.False(plane.GetComponent<AeroplaneUserControl2Axis>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("Attack"));
        Engine.Wait(2);
        Assert.Equal("Level", Engine.SceneName);
        Engine.Wait(0.2f);
        Assert.Equal("LevelFail", PlayerPrefs.GetString("ResultType"));
        Assert.True(Obj("LevelFailedPage").activeSelf);
    }

    [Fact]
    public void G6_the_timer_counts_down_as_mm_ss_and_fails_the_level_at_zero()
    {
        // Attack starts at 1 so that the check after the timeout shows it cleared to 0.
        PlayerPrefs.SetInt("Attack", 1);
        StartLevel(2);
        Assert.Contains("01:39", Engine.Labels);
        // The mouse events of a click take no extra time off.
        float left = TimeManager.guiTime;
        Engine.Click(640, 700);
        Near(left - 2 * Engine.FrameTime, TimeManager.guiTime);
        // Forcing guiTime to 2 leaves about 1.5 s after the 0.5 s wait, which the label shows as
        // 00:01. The next 1.6 s pass zero, which fails the level, clears Attack and loads
        // LevelResult.
        TimeManager.guiTime = 2;
        Engine.Wait(0.5f);
        Assert.Contains("00:01", Engine.Labels);
        Engine.Wait(1.6f);
        Assert.Equal(0, PlayerPrefs.GetInt("Attack"));
        Assert.Equal("LevelFail", PlayerPrefs.GetString("ResultType"));
        Assert.Equal("LevelResult", Engine.SceneName);
    }

    [Fact]
    public void G7_pause_stops_time_and_mutes_and_its_buttons_resume_link_retry_and_go_home()
    {
        PlayerPrefs.SetString("Sound", "On");
        StartLevel(2);
        Click("pauseBtn(Clone)");
        // With Sound On, pausing sets timeScale and volume to 0 and slides PausePage to x 0.
        // closeGui puts both back to 1 and the page back to x -5, while the pause button stays at
        // 0.02.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Near(0, At("PausePage(Clone)").x);
        Click("closeGui");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Near(-5, At("PausePage(Clone)").x);
        Near(0.02f, At("pauseBtn(Clone)").x);
        Click("pauseBtn(Clone)");
        Click("moreGameGui");
        // The more-games button is checked through the url line in the log, since OpenURL here
        // records instead of opening.
        Assert.True(Logged("url: market://search?q=pub:Placeholder Publisher"));
        Click("retryGui");
        Assert.Equal("Loading", Engine.SceneName);
        // Retry and home each load a scene from the paused state and must leave timeScale back at
        // 1.
        Assert.Equal(1, Time.timeScale);

        StartLevel(2);
        Click("pauseBtn(Clone)");
        Click("homeGui");
        Assert.Equal("Menu", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void G8_triggers_finish_fail_wake_the_ai_keep_the_boundary_and_switch_objects()
    {
        GameObject plane = StartLevel(2);
        Assert.False(Obj("activateObj").activeSelf);
        Engine.Trigger(plane, Obj("Activator"));
        // Activator turns activateObj on and deactivateObj off.
        Assert.True(Obj("activateObj").activeSelf);
        Assert.False(Obj("deactivateObj").activeSelf);
        Engine.Stay(plane, Obj("Boundary"));
        // Staying inside Boundary sets BoundaryZero to 1, and leaving it sets BoundaryZero back to
        // 0.
        Assert.Equal(1, PlayerPrefs.GetInt("BoundaryZero"));
        Engine.Exit(plane, Obj("Boundary"));
        Assert.Equal(0, PlayerPrefs.GetInt("BoundaryZero"));
        Engine.Trigger(Obj("AIHull"), Obj("AITrigger"));
        // The AI hull, not the player, trips AITrigger, and this wakes F16RagdollContAi on AIJet.
        Assert.True(Obj("AIJet").GetComponent<F16RagdollContAi>().enabled);
        Engine.Trigger(plane, Obj("Finish"));
        // Finish wins as the last ring does by writing Time. A FailZone trigger afterwards still
        // fails the level, with ResultType and the LevelResult scene in place one frame later.
        Assert.NotEqual("", PlayerPrefs.GetString("Time"));
        Engine.Trigger(plane, Obj("FailZone"));
        Engine.Frame();
        Assert.Equal("LevelFail", PlayerPrefs.GetString("ResultType"));
        Assert.Equal("LevelResult", Engine.SceneName);
    }

    [Fact]
    public void G9_the_wheel_turns_up_to_80_degrees_drives_Horizontal_and_returns()
    {
        StartLevel(2);
        Engine.Touch(0, 1033, 200, TouchPhase.Began);
        Engine.Frame();
        Engine.Touch(0, 933, 137, TouchPhase.Moved);
        Engine.Frame();
        // A touch on the wheel that then moves is expected to turn it to its 80 degree limit.
        Assert.Equal(80, SteeringMe.wheelAngle);
        Engine.Frames(10);
        // After ten frames, Horizontal follows the turned wheel at about -0.32.
        Near(-0.32f, Axis("Horizontal"));
        Engine.Touch(0, 933, 137, TouchPhase.Ended);
        Engine.Frame();
        Engine.Wait(0.2f);
        // Released, the wheel returns at 220 degrees a second. After 0.2 s it is near 80 - 44 =
        // 36, within 4 degrees for frame steps. The remaining 36 degrees take about 0.16 s, so
        // after 0.5 s more it sits at exactly 0.
        Near(80 - 220 * 0.2f, SteeringMe.wheelAngle, 4);
        Engine.Wait(0.5f);
        Assert.Equal(0, SteeringMe.wheelAngle);
    }

    [Fact]
    public void G10_the_roller_slider_eases_its_axis_and_a_touch_moves_its_graphic()
    {
        StartLevel(2);
        Engine.MouseDown(100, 470);
        Engine.Frames(2);
        // Each change gets two frames, within which Pitch must settle: 0.2 for a press at y 470,
        // -0.2 after a drag to y 220, and 0 after release.
        Near(0.2f, Axis("Pitch"));
        Engine.MouseMove(100, 220);
        Engine.Frames(2);
        Near(-0.2f, Axis("Pitch"));
        Engine.MouseUp();
        Engine.Frames(2);
        Near(0, Axis("Pitch"));

        Vector2 graphic = Scenes.Centre("movingSlider");
        Engine.Touch(1, graphic.x, graphic.y, TouchPhase.Began);
        Engine.Frame();
        // A touch at the slider graphic's own centre moves it to y 0.02 + 0.12 times the touch's
        // y.
        Near(0.02f + graphic.y * 0.12f, At("movingSlider").y);
    }

    [Fact]
    public void G11_the_joystick_latches_a_touch_follows_it_within_bounds_and_resets()
    {
        StartLevel(2);
        Engine.Touch(2, 60, 35, TouchPhase.Began);
        Engine.Frame();
        // The touch at (60, 35) latches the joystick but leaves Vertical at 0 until it moves.
        Near(0, Axis("Vertical"));
        Engine.Touch(2, 60, 150, TouchPhase.Moved);
        Engine.Frame();
        Near(55.5f, Gui("gui_joystick").pixelInset.y);
        // Vertical is the knob's inset offset divided by 94.5. Moving to y 150 gives an offset of
        // 55.5, so Vertical is about 0.587.
        Near(55.5f / 94.5f, Axis("Vertical"));
        Engine.Touch(2, 60, 400, TouchPhase.Moved);
        Engine.Frame();
        // At y 400 the knob is held within its bounds, so Vertical stops at 1; ending the touch
        // puts the knob and the axis back to 0.
        Near(1, Axis("Vertical"));
        Engine.Touch(2, 60, 400, TouchPhase.Ended);
        Engine.Frame();
        Near(0, Gui("gui_joystick").pixelInset.y);
        Near(0, Axis("Vertical"));
    }

    [Fact]
    public void G12_the_input_axes_turn_the_plane_as_it_flies_2_units_a_second()
    {
        Transform plane = StartLevel(2).transform;
        Vector3 start = plane.position;
        Engine.SetAxis("Horizontal", 1);
        Engine.Wait(1);
        // Full Horizontal for 1 s must move the plane 2 units, within 0.05. Meanwhile the plane
        // yaws right and rolls so that up leans to +x, and full Vertical then tips the nose down.
        Near(2, Vector3.Distance(start, plane.position), 0.05f);
        Assert.True(plane.forward.x > 0.01f);
        Assert.True(plane.up.x > 0.1f);
        Engine.SetAxis("Horizontal", 0);
        Engine.SetAxis("Vertical", 1);
        Engine.Wait(1);
        Assert.True(plane.forward.y < -0.1f);
    }

    [Fact]
    public void G13_the_MaxPower_button_and_a_touch_on_its_texture_raise_the_power()
    {
        var power = StartLevel(2).GetComponent<AeroplaneController>();
        // The power starts at 24. MaxPower raises it by a fifth to 28.8, and a touch at (300, 200)
        // raises it by 3% more, to about 29.66.
        Near(24, power.userPressPower);
        Engine.PressButton("MaxPower");
        Engine.Frame();
        Near(28.8f, power.userPressPower);
        Engine.Touch(0, 300, 200, TouchPhase.Began);
        Engine.Frame();
        Near(28.8f * 1.03f, power.userPressPower);
    }

    [Fact]
    public void G14_the_engine_button_frees_the_jet_held_after_1_s()
    {
        Rigidbody body = StartLevel(2).rigidbody;
        Engine.Wait(1.1f);
        // At 1.1 s, past the 1 s hold, the body is still kinematic. Clicking the button frees it,
        // sets isEngineStart, moves the button out to x 20 and swaps its texture to engineStarted.
        Assert.True(body.isKinematic);
        Near(0.89f, At("EngineOnOff").x);
        Click("EngineOnOff");
        Assert.False(body.isKinematic);
        Assert.True(EngineOnOff.isEngineStart);
        Near(20, At("EngineOnOff").x);
        Assert.Equal("engineStarted", Gui("EngineOnOff").texture.name);
    }

    [Fact]
    public void G15_fire_logs_the_arrow_follows_the_rings_and_a_lost_player_brings_camera_and_missiles()
    {
        GameObject plane = StartLevel(2);
        Engine.PressButton("Fire1");
        Engine.Frame();
        // Fire1 is checked through the Pressing line it logs.
        Assert.True(Logged("log: Pressing"));
        // The arrow points at the next ring: Ring1 first, then Ring2 three frames after Ring1 is
        // taken.
        Facing(At("Ring1"), Obj("Arrow").transform);
        Engine.Trigger(plane, Obj("Ring1"));
        Engine.Frames(3);
        Facing(At("Ring2"), Obj("Arrow").transform);

        Vector3 goal = At("Pivot") + new Vector3(10, 5, -55), camera = At("Main Camera");
        // With PlayerStay set to false, three frames must bring the camera closer to the Pivot
        // position plus (10, 5, -55). By then AutoCam must be on and a missile spawned.
        PlayerPrefs.SetString("PlayerStay", "false");
        Engine.Frames(3);
        Assert.True(Vector3.Distance(At("Main Camera"), goal) < Vector3.Distance(camera, goal));
        Assert.True(Obj("Main Camera").GetComponent<AutoCam>().enabled);
        Assert.Contains(Engine.SceneObjects, g => g.name == "Missile(Clone)");
    }

    [Fact]
    public void G16_the_tank_aims_ahead_and_fires_every_0_4_s_and_the_ai_jet_eases_to_its_destination()
    {
        GameObject plane = StartLevel(2);
        Engine.Wait(1.2f);
        // At one shot per 0.4 s, 1.2 s gives exactly three firing lines.
        Assert.Equal(3, Engine.Log.Count(l => l == "log: firing"));
        // The tank must aim 20 units ahead of the plane along z.
        Facing(plane.transform.position + new Vector3(0, 0, 20), Obj("Tank").transform);

        GameObject jet = Obj("AIJet");
        Assert.Same(Obj("JetDestination"), jet.GetComponent<F16RagdollCont>().lookAtPos);
        // The goal is 5 units along z past JetDestination. Enabling the AI turns off the
        // controller and the waypoint tracker and drops kinematic, and within 1 s the jet must
        // close at least 20 units of the distance.
        Vector3 goal = At("JetDestination") + new Vector3(0, 0, 5);
        float before = Vector3.Distance(jet.transform.position, goal);
        jet.GetComponent<F16RagdollContAi>().enabled = true;
        Engine.Wait(1);
        Assert.False(jet.GetComponent<AeroplaneController>().enabled);
        Assert.False(jet.GetComponent<WaypointProgressTracker>().enabled);
        Assert.False(jet.rigidbody.isKinematic);
        Assert.True(Vector3.Distance(jet.transform.position, goal) < before - 20);
    }

    [Fact]
    public void G17_movers_followers_water_and_pinch_zoom()
    {
        GameObject plane = StartLevel(2);
        float z = At("AIJet").z;
        var water = Obj("Water").GetComponent<WaterEffectUV>();
        float offset = water.waterPng.GetTextureOffset("_MainTex").x;
        Engine.Frames(60);
        // Over 60 frames the AI jet moves 6 units toward -z, the Follower sits on the plane, and
        // each water texture's offset grows by 1.
        Near(z - 6, At("AIJet").z);
        Assert.True(Vector3.Distance(plane.transform.position, At("Follower")) < 0.05f);
        Near(offset + 1, water.waterPng.GetTextureOffset("_MainTex").x);
        Near(offset + 1, water.waterPng2.GetTextureOffset("_MainTex").x);
        // A follower that starts before the player is spawned finds it later.
        plane.tag = "Untagged";
        // Untagging the plane keeps it hidden from the new follower for the follower's first
        // frame; two frames after the tag is restored, the follower must sit on the plane.
        new GameObject("LateFollower").AddComponent<forceAddTest>();
        Engine.Frame();
        plane.tag = "Player";
        Engine.Frames(2);
        Assert.True(Vector3.Distance(plane.transform.position, At("LateFollower")) < 0.05f);

        Camera camera = Camera.main;
        Engine.Touch(0, 500, 400, TouchPhase.Began);
        Engine.Touch(1, 700, 400, TouchPhase.Began);
        Engine.Frame();
        Engine.Touch(0, 490, 400, TouchPhase.Moved);
        Engine.Touch(1, 710, 400, TouchPhase.Moved);
        Engine.Frame();
        // The touches start 200 pixels apart, and spreading them to 220 apart sets the view to 50.
        Near(50, camera.fieldOfView);
        // Pinched in or out far, the view stops at its limits.
        Engine.Touch(0, 540, 400, TouchPhase.Moved);
        Engine.Touch(1, 660, 400, TouchPhase.Moved);
        Engine.Frame();
        // Touches 120 apart stop the view at 65, and touches 400 apart stop it at 30.
        Assert.Equal(65, camera.fieldOfView);
        Engine.Touch(0, 400, 400, TouchPhase.Moved);
        Engine.Touch(1, 800, 400, TouchPhase.Moved);
        Engine.Frame();
        Assert.Equal(30, camera.fieldOfView);
        camera.isOrthoGraphic = true;
        Engine.Touch(0, 300, 400, TouchPhase.Moved);
        Engine.Touch(1, 900, 400, TouchPhase.Moved);
        Engine.Frame();
        // In orthographic mode, a spread to 600 apart takes orthographicSize down to 0.1.
        Assert.Equal(0.1f, camera.orthographicSize);
    }

    [Fact]
    public void Helper_wraps_and_clamps_angles_and_finds_the_near_plane_corners()
    {
        // 370 comes back as 10 and -725 as -5, each moved by whole turns of 360, while 100 is
        // clamped to 80.
        Near(10, Helper.ClampAngle(370, -360, 360));
        Near(-5, Helper.ClampAngle(-725, -360, 360));
        Near(80, Helper.ClampAngle(100, -80, 80));
        // Before any scene is loaded, the corner's z is expected to be 0.
        Assert.Equal(0, Helper.ClipPlaneAtNear(Vector3.one).LowerRight.z);
        Load("Loading");
        Helper.ClipPlanePoints corners = Helper.ClipPlaneAtNear(new Vector3(1, 2, 3));
        // The expected corners fit a 60° view with a 0.3 near plane facing +z, so z is 3 + 0.3.
        // The half height is 0.3 × tan 30° ≈ 0.1732, and the half width is that times the 1280/800
        // aspect of 1.6, about 0.2771.
        Near(1 + 0.2771f, corners.LowerRight.x, 0.001f);
        Near(2 - 0.1732f, corners.LowerRight.y, 0.001f);
        Near(3.3f, corners.LowerRight.z, 0.001f);
        Near(1 - 0.2771f, corners.Upperleft.x, 0.001f);
        Near(2 + 0.1732f, corners.Upperleft.y, 0.001f);
    }
}
