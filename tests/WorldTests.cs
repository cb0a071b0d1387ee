/*
 * Drives the world scene through the base class's command runner and checks what the player sees
 * there. Most tests set choices in the menu first, then call ToWorld, then advance frames or drive
 * the car and read component fields and UI texts. Scores, clocks and fades are checked against
 * values the commands force, such as driving speed, chapter and clock setting.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scene 1, the world, reached from the menu.
/// </summary>
public class WorldTests : Scenes
{
    [Fact]
    public void Race_car_carries_the_garage_settings()
    {
        // The garage choices are made before ToWorld, so the assertions below check that they
        // carry over into the world's car.
        Run("set car_change.index 3", "call car_change change_car", "call sus_menu Start", "call engine_menu Start");
        Run("set fdis 0.3", "call sus_menu fdiss", "set fcam 3", "call sus_menu fcamm", "set FrontSpringSlider 50000", "call sus_menu OnFrontSpringChanged");
        Run("set wheel_type 1", "call engine_menu change_wheel_type", "set cutter off", "call engine_menu change_cutter", "set count 6", "call engine_menu change_count");
        Run("call nitro_turbo nitro", "set max 25", "call control_menu maxx", "set esp on", "call control_menu espp1");
        ToWorld();
        Run("frames 2");
        RCC_CarControllerV3 car = Car();
        Assert.Equal("5-m4(Clone)", car.name);
        Assert.Equal(0.3f, car.FrontLeftWheelCollider.GetComponent<WheelCollider>().suspensionDistance);
        // Damper 4500 and target 0.5 are never set here, so they must come out of the garage
        // settings unchanged.
        Assert.Equal(new JointSpring { spring = 50000, damper = 4500, targetPosition = 0.5f }, car.FrontRightWheelCollider.GetComponent<WheelCollider>().suspensionSpring);
        Assert.Equal(3, car.FrontRightWheelCollider.camber);
        Assert.Equal(RCC_CarControllerV3.WheelType.FWD, car._wheelTypeChoise);
        // totalGears comes from "set count 6" and highspeedsteerAngle from "set max 25";
        // ESPStrength 0.25 is not set by any command here.
        Assert.Equal(new[] { 7500f, 6f, 25f, 0.25f }, new[] { car.maxEngineRPM, car.totalGears, car.highspeedsteerAngle, car.ESPStrength });
        Assert.Equal(new[] { false, true, true, false }, new[] { car.useNOS, car.useTurbo, car.ESP, car.ABS });
    }

    [Fact]
    public void Sliding_at_speed_scores_and_standing_still_does_not()
    {
        ToWorld();
        DriftManager drift = Of<DriftManager>("canvas");
        // Sliding with gas at speed 0 for 50 frames must leave the score at 0.
        Run("drive 0 slide gas", "frames 50", "drive 0");
        Assert.Equal(0, drift.driftscore);
        Run("drive 80 slide gas", "frames 49");
        Assert.True(drift.isDrifting);
        Run("drive 80");
        Assert.False(drift.isDrifting);
        // At speed 80 the expected score is 80 * 10 = 800; precision 0 compares both values
        // rounded to whole numbers.
        Assert.Equal(80 * 10, drift.driftscore, 0);
    }

    [Fact]
    public void Each_drift_mode_scores_by_its_rule()
    {
        ToWorld();
        DriftManager drift = Of<DriftManager>("canvas");
        // The score accumulates across calls, so this takes a before value and returns only the
        // gain from one drift. The mode goes in by its enum name.
        float Score(DriftMode mode, string how)
        {
            float before = drift.driftscore;
            Run("set canvas.driftMode " + mode, "drive 50 " + how, "frames 99", "drive 0");
            return drift.driftscore - before;
        }
        // At speed 50, Normal scores 1000. Power scores only with "gas". The Delay modes score
        // about half, 500 within 10.
        Assert.Equal(1000, Score(DriftMode.Normal, "slide"), 0);
        Assert.Equal(0, Score(DriftMode.Power, "slide"));
        Assert.Equal(1000, Score(DriftMode.Power, "slide gas"), 0);
        Assert.Equal(500, Score(DriftMode.Delay, "slide"), 10f);
        Assert.Equal(0, Score(DriftMode.DelayPower, "slide"));
        Assert.Equal(500, Score(DriftMode.DelayPower, "slide gas"), 10f);
    }

    [Fact]
    public void Clearing_isDrifting_banks_the_drift_under_way()
    {
        ToWorld();
        DriftManager drift = Of<DriftManager>("canvas");
        Run("drive 100 slide", "frames 49");
        Assert.Equal(0, drift.driftscore);
        // Before this the score is 0 while drifting. Setting isDrifting off alone banks 1000, with
        // no frame run in between.
        Run("set canvas.isDrifting off");
        Assert.Equal(1000, drift.driftscore, 0);
    }

    [Fact]
    public void Chapter_clock_counts_down_and_time_out_shows_failure()
    {
        Run("call chapter chapter12");
        ToWorld();
        timer clock = Of<timer>("canvas");
        // chapter12 starts the clock at 3 minutes. After 50 frames it reads 2:59.
        Assert.Equal("3 : 0", TextOf("timetext"));
        Run("frames 50");
        Assert.Equal(new[] { 2, 59 }, new[] { clock.min, clock.sec });
        // Forcing 0:01 and running 100 frames lets the clock run out while the lap is not done, so
        // only the failure panel shows.
        Run("set canvas.min 0", "set canvas.sec 1", "frames 100");
        Assert.False(Of<lap>("lab").done);
        Assert.True(game.Find("fail").activeSelf);
        Assert.False(game.Find("success").activeSelf);
    }

    [Fact]
    public void Beaten_goal_marks_the_lap_done_and_time_out_shows_success()
    {
        Run("call chapter chapter12");
        ToWorld();
        // 700 frames of sliding at 250 push the score past 35000. Setting the clock to 0:0 then
        // marks the lap done before any frame runs.
        Run("drive 250 slide", "frames 700", "drive 0");
        Assert.True(Of<DriftManager>("canvas").driftscore > 35000);
        Run("set canvas.min 0", "set canvas.sec 0");
        Assert.True(Of<lap>("lab").done);
        Run("frames 100");
        Assert.True(game.Find("success").activeSelf);
        Assert.False(game.Find("fail").activeSelf);
    }

    [Fact]
    public void Lap_check_shows_one_panel_by_outcome_and_the_line_checks_it()
    {
        Run("call chapter chapter11");
        ToWorld();
        Run("enter lab");
        // Entering the lap line with timemode off shows neither panel.
        Assert.False(game.Find("success").activeSelf || game.Find("fail").activeSelf);
        Run("set lab.timemode on", "call lab check");
        Assert.True(game.Find("fail").activeSelf);
        Assert.False(game.Find("success").activeSelf);
        // With done on, entering the line again shows success, so the line reruns the same check.
        Run("set lab.done on", "enter lab");
        Assert.True(game.Find("success").activeSelf);
    }

    [Fact]
    public void Launch_times_each_mark_in_red_and_fades_it()
    {
        ToWorld();
        Run("drive 0 gas", "frames 49", "drive 100 gas");
        // Jumping from 0 to 100 after 49 frames records the first mark. Its first nine characters
        // are the label, three spaces and the time's first digit.
        Assert.Equal("0-100   1", TextOf("text1").Substring(0, 9));
        Color shown = Of<Text>("text1").color;
        Assert.Equal((1f, 0f, 0f), (shown.r, shown.g, shown.b));
        Assert.True(shown.a > 0.9f);
        // Each later speed fills the next text: 200 goes in text2 and 250 in text3.
        Run("drive 200 gas", "drive 250 gas");
        Assert.StartsWith("0-200", TextOf("text2"));
        Assert.StartsWith("0-250", TextOf("text3"));
        Run("frames 100");
        Assert.Equal(0, Of<Text>("text3").color.a);
        // Reset empties all three marks and restores white.
        Run("drive 0", "call launch reset");
        Assert.Equal(new[] { "", "", "" }, new[] { TextOf("text1"), TextOf("text2"), TextOf("text3") });
        Assert.Equal(Color.white, Of<Text>("text1").color);
    }

    [Fact]
    public void Fade_falls_to_nothing_and_starts_over()
    {
        // This runs in the menu without ToWorld. After 49 frames the count text is half faded.
        Run("set count 4", "call engine_menu change_count", "frames 49");
        Assert.Equal(0.5f, Of<Text>("count_text").color.a, 2);
        // Calling change_count again restarts the fade at 0.99. After 100 frames it reaches 0, and
        // the object stays active.
        Run("call engine_menu change_count");
        Assert.Equal(0.99f, Of<Text>("count_text").color.a, 2);
        Run("frames 100");
        Assert.Equal(0, Of<Text>("count_text").color.a);
        Assert.True(game.Find("count_text").activeSelf);
    }

    [Fact]
    public void Dashboard_shows_the_car_under_parent()
    {
        // Index 4 gives "6-m5(Clone)", where index 3 gave "5-m4(Clone)". The dashboard must hold
        // that same car instance.
        Run("set car_change.index 4", "call car_change change_car");
        ToWorld();
        Assert.Same(Car(), Of<RCC_DashboardInputs>("canvas").currentCarController);
        Assert.Equal("6-m5(Clone)", Car().name);
    }

    [Fact]
    public void Race_labels_are_in_the_saved_language()
    {
        ToWorld();
        Assert.Equal(new[] { "Mission Success", "Mission Failed" }, new[] { TextOf("mis1"), TextOf("mis2") });
        // English is the default. The language picked in the menu shows on the next entry to the
        // world.
        Run("load 0", "call language turkce");
        ToWorld();
        Assert.Equal(new[] { "Gorev Basarili", "Gorev Basarisiz", "Tekrar" }, new[] { TextOf("mis1"), TextOf("mis2"), TextOf("restart") });
    }

    [Fact]
    public void Restart_zone_reloads_the_world()
    {
        ToWorld();
        Run("drive 80 slide", "frames 10", "drive 0");
        Assert.True(Of<DriftManager>("canvas").driftscore > 0);
        // The load counter goes up by exactly one. The scene stays at index 1 and the drift score
        // starts again from 0.
        int loads = Engine.loads;
        Run("enter restart_level");
        Assert.Equal(loads + 1, Engine.loads);
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0, Of<DriftManager>("canvas").driftscore);
    }

    [Fact]
    public void Exhaust_flame_light_is_off_at_the_start()
    {
        // The car's last child has its light on before the world starts. The exhaust flame light
        // is off once the world has started.
        Assert.True(game.Car().transform.GetChild(game.Car().transform.childCount - 1).GetComponent<Light>().enabled);
        ToWorld();
        Assert.False(GameObject.Find("RCCExhaustFlame").GetComponent<Light>().enabled);
    }

    [Fact]
    public void World_applies_the_saved_choices_at_start()
    {
        Run("call SkyboxSelector SelectNightSky", "call kmh_mph mph", "call control steer", "call traffic traffic_on", "set music 0.4", "call volume change_music", "call difficulty normal");
        // These overwrite the menu's choices for units and steering. The asserts can then pass
        // only if the world's start applies the saved choices again.
        RCC_Settings.Instance.units = RCC_Settings.Units.KMH;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        ToWorld();
        Assert.Equal("night sky", RenderSettings.skybox.name);
        Assert.False(game.Find("light").activeSelf);
        Assert.Equal(RCC_Settings.Units.MPH, RCC_Settings.Instance.units);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.True(game.Find("traf").activeSelf);
        Assert.Equal(0.4f, Of<AudioSource>("volume2").volume);
        // The "normal" difficulty choice shows up as the Power drift mode.
        Assert.Equal(DriftMode.Power, Of<DriftManager>("canvas").driftMode);
        Assert.True(game.Find("air").activeSelf);
    }
}
