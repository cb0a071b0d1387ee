using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scene 0, the menu and garage.
/// </summary>
public class MenuTests : Scenes
{
    [Fact]
    public void Language_choice_relabels_the_menu()
    {
        // update_texts runs after each language call, and the labels are checked only after it.
        Run("call language turkce", "call dil update_texts");
        Assert.Equal(new[] { "Basla", "Hedef::", "Muzik", "Geri" }, new[] { TextOf("play"), TextOf("goals1"), TextOf("music"), TextOf("close4") });
        Run("call language english", "call dil update_texts");
        Assert.Equal(new[] { "Play", "Goal::", "Music", "Close" }, new[] { TextOf("play"), TextOf("goals1"), TextOf("music"), TextOf("close4") });
    }

    [Fact]
    public void Sky_choice_sets_the_skybox_and_night_turns_the_light_off()
    {
        // load_sky is what applies the choice, so it follows each Select call. The light object
        // shows which choice was loaded: it is on for day and off for night.
        Run("call SkyboxSelector SelectDaySky", "call SkyboxSelector load_sky");
        Assert.Equal("day sky", RenderSettings.skybox.name);
        Assert.True(game.Find("light").activeSelf);
        Run("call SkyboxSelector SelectNightSky", "call SkyboxSelector load_sky");
        Assert.Equal("night sky", RenderSettings.skybox.name);
        Assert.False(game.Find("light").activeSelf);
    }

    [Fact]
    public void Map_choice_switches_on_only_its_group_in_the_world()
    {
        // LoadFirstWorld is where the chosen map is acted on. After it, the waterfront choice is
        // expected to have saved level 12 and to leave only the water and mission groups on. The
        // free choice is checked after a plain "load 1" and leaves only freeee on.
        Run("call level_load waterfornt", "call SkyboxSelector LoadFirstWorld");
        Assert.Equal(12, PlayerPrefs.GetInt("level"));
        Assert.Equal(new[] { true, true, false, false }, new[] { "water", "mission", "air", "freeee" }.Select(o => game.Find(o).activeSelf));
        Run("call level_load free", "load 1");
        Assert.Equal(new[] { true, false, false }, new[] { "freeee", "mission", "water" }.Select(o => game.Find(o).activeSelf));
    }

    [Fact]
    public void Play_loads_the_world_only_for_a_chosen_level()
    {
        // No level has been chosen yet, so the active build index stays 0. After driftarea it
        // becomes 1, because SceneManager.LoadScene only marks a pending scene and the engine
        // switches to it at the end of the frame.
        Run("call SkyboxSelector LoadFirstWorld");
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Run("call level_load driftarea", "call SkyboxSelector LoadFirstWorld");
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Chapter_saves_its_time_goal_and_mode()
    {
        // game.Run returns the output lines of each call. The two runs are joined so the logged
        // return value of which_chapter can be found in either.
        Assert.Contains("chapter.which_chapter returned 17", game.Run("call chapter chapter17").Concat(game.Run("call chapter which_chapter")));
        // chapter17 is expected to save a goal of 2 minutes 15 seconds, a drift goal of 70000 and
        // drift mode 2 alongside the chapter number.
        Assert.Equal(new[] { 17, 2, 15, 70000, 2 }, new[] { "chapter", "minute", "second", "driftgoal", "driftmode" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void Chosen_car_is_shown_saved_and_back_in_both_scenes()
    {
        // Index 2 shows the car named 3-m3, so car names count from 1 while the index counts from
        // 0. The key "1-m3(Clone)wheel_type" used elsewhere is the default car at index 0.
        Run("set car_change.index 2", "call car_change change_car");
        Assert.Equal("3-m3(Clone)", game.Car().name);
        // A child count of 1 under "parent" shows the old car was replaced, not stacked.
        Assert.Equal(1, game.Find("parent").transform.childCount);
        Assert.Equal(2, PlayerPrefs.GetInt("car_index"));
        Run("load 0");
        Assert.Equal("3-m3(Clone)", game.Car().name);
        ToWorld();
        Assert.Equal("3-m3(Clone)", game.Car().name);
    }

    [Fact]
    public void Car_colour_paints_every_body_material_also_in_the_world()
    {
        Run("call car_color_menu change");
        // Material is an asset shared by every object that holds it. Checking every body material
        // for the same random colour shows that each one was painted, not only the first.
        Material[] materials = game.Car().GetComponent<change_material>().materials;
        Color colour = materials[0].color;
        Assert.NotEqual(Color.white, colour);
        Assert.All(materials, m => Assert.Equal(colour, m.color));
        ToWorld();
        Assert.All(game.Car().GetComponent<change_material>().materials, m => Assert.Equal(colour, m.color));
    }

    [Fact]
    public void Rim_colour_changes_the_front_left_tire_material()
    {
        Run("call tire_color change");
        // The tire model is the first child of the front-left wheel transform, and the tire_color
        // component on it holds the rim material.
        Assert.NotEqual(Color.white, Car().FrontLeftWheelTransform.GetChild(0).GetComponent<tire_color>().color_of_tire.color);
    }

    [Fact]
    public void Tire_model_steps_all_four_wheels_wraps_and_is_kept()
    {
        // Starting from tire0, next gives tire1. Two previous steps go 1 to 0 to 10, so the models
        // wrap at 0 to index 10 (11 models). A further next wraps from 10 back to tire0.
        Run("call tire_ins next");
        Assert.All(Wheels(), w => Assert.Equal("tire1(Clone)", w.GetChild(0).name));
        Run("call tire_ins previous", "call tire_ins previous");
        Assert.All(Wheels(), w => Assert.Equal("tire10(Clone)", w.GetChild(0).name));
        // One child per wheel shows that each step replaces the model instead of adding a second
        // one.
        Assert.All(Wheels(), w => Assert.Equal(1, w.childCount));
        Assert.Equal(10, PlayerPrefs.GetInt("tire_index"));
        Run("call tire_ins next");
        Assert.All(Wheels(), w => Assert.Equal("tire0(Clone)", w.GetChild(0).name));
        // After stepping back to 10 and reloading scene 0, the saved tire_index brings tire10
        // back.
        Run("call tire_ins previous", "load 0");
        Assert.All(Wheels(), w => Assert.Equal("tire10(Clone)", w.GetChild(0).name));
    }

    /// <summary>
    /// Returns the four wheel transforms in front-left, front-right, rear-left, rear-right order.
    /// </summary>
    Transform[] Wheels()
    {
        RCC_CarControllerV3 car = Car();
        return new[] { car.FrontLeftWheelTransform, car.FrontRightWheelTransform, car.RearLeftWheelTransform, car.RearRightWheelTransform };
    }

    [Fact]
    public void Smoke_colour_reaches_the_four_wheel_particles()
    {
        // The colour is read from smokecolor_save's own material and compared with each wheel's
        // particle start colour. Changing to car index 3 and calling changecar must carry the same
        // colour over.
        Run("frames 30", "call smokecolor_save changecolor");
        Color colour = Of<smokecolor_save>("smokecolor_save").color_material.color;
        Assert.NotEqual(Color.white, colour);
        Assert.All(Smokes(), smoke => Assert.Equal(colour, smoke.startColor));
        Run("frames 30", "set car_change.index 3", "call car_change change_car", "call smokecolor_save changecar");
        Assert.All(Smokes(), smoke => Assert.Equal(colour, smoke.startColor));
    }

    /// <summary>
    /// The smoke particle system is expected on the first child of each wheel collider's transform,
    /// in the same wheel order as Wheels.
    /// </summary>
    ParticleSystem[] Smokes()
    {
        RCC_CarControllerV3 car = Car();
        RCC_WheelCollider[] wheels = { car.FrontLeftWheelCollider, car.FrontRightWheelCollider, car.RearLeftWheelCollider, car.RearRightWheelCollider };
        return wheels.Select(w => w.transform.GetChild(0).GetComponent<ParticleSystem>()).ToArray();
    }

    [Fact]
    public void Engine_menu_sets_cutter_drive_type_and_gears_and_fades_the_message()
    {
        // The switch value is the reverse of what is saved: cutter "off" gives 7500 RPM, and
        // cutter "on" gives 5450 RPM and saves cutter 0.
        Run("set cutter off", "call engine_menu change_cutter");
        Assert.Equal(7500, Car().maxEngineRPM);
        Run("set cutter on", "call engine_menu change_cutter");
        Assert.Equal(5450, Car().maxEngineRPM);
        Assert.Equal(0, PlayerPrefs.GetInt("cutter"));
        Run("set wheel_type 2", "call engine_menu change_wheel_type");
        Assert.Equal(RCC_CarControllerV3.WheelType.AWD, Car()._wheelTypeChoise);
        // The drive type is saved under the car's name with "wheel_type" appended, so each car
        // keeps its own.
        Assert.Equal(2, PlayerPrefs.GetInt("1-m3(Clone)wheel_type"));
        Run("set count 4", "call engine_menu change_count");
        Assert.Equal(4, Car().totalGears);
        Assert.Equal(4, PlayerPrefs.GetInt("count"));
        Assert.Equal("Gear Count :::4", TextOf("count_text"));
        // The count message starts almost opaque and must be fully faded after 100 frames, which
        // is two seconds at 0.02 a frame.
        Assert.True(Of<Text>("count_text").color.a > 0.9f);
        Run("frames 100");
        Assert.Equal(0, Of<Text>("count_text").color.a);
    }

    [Fact]
    public void Engine_upgrade_needs_250_coins_a_step_and_stops_at_three()
    {
        // With no coins, SetPower changes nothing: inertia stays 1 and step1 stays off. The four
        // codes then pay 250 each, giving 1000.
        Run("call upgradebuttom SetPower");
        Assert.Equal(1f, Car().engineInertia);
        Assert.False(game.Find("step1").activeSelf);
        foreach (string code in new[] { "oblarix", "talvolix", "farsak", "futurepast" }) Run("set input " + code, "call textfield key_check");
        Assert.Equal(1000, PlayerPrefs.GetInt("coin"));
        // Each paid step costs 250 and adds 0.33 inertia: 1000 to 750 and 1 to 1.33.
        Run("call upgradebuttom SetPower");
        Assert.Equal(750, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1.33f, Car().engineInertia, 3);
        Assert.Equal(new[] { true, false, false }, new[] { "step1", "step2", "step3" }.Select(o => game.Find(o).activeSelf));
        // Of these three calls, the first two pay: 750 to 500 to 250, and 1.66 to 1.99. That makes
        // three steps, so the third call is refused and the coins stay at 250.
        Run("call upgradebuttom SetPower", "call upgradebuttom SetPower", "call upgradebuttom SetPower");
        Assert.Equal(250, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1.99f, Car().engineInertia, 3);
        Assert.True(game.Find("step3").activeSelf);
    }

    [Fact]
    public void Suspension_sliders_reach_both_wheels_of_their_axle_and_are_saved_per_car()
    {
        RCC_CarControllerV3 car = Car();
        // Front distance, rear camber, rear spring and front damper each go through a different
        // slider, and each must reach both wheels of its own axle only.
        Run("set fdis 0.2", "call sus_menu fdiss", "set rcam 2.7", "call sus_menu rcamm", "set RearSpringSlider 40000", "call sus_menu OnRearSpringChanged", "set fdam 3000", "call sus_menu fdamm");
        Assert.All(new[] { car.FrontLeftWheelCollider, car.FrontRightWheelCollider }, w => Assert.Equal(0.2f, w.GetComponent<WheelCollider>().suspensionDistance));
        Assert.All(new[] { car.RearLeftWheelCollider, car.RearRightWheelCollider }, w => Assert.Equal(2.7f, w.camber));
        Assert.All(new[] { car.RearLeftWheelCollider, car.RearRightWheelCollider }, w => Assert.Equal(40000, w.GetComponent<WheelCollider>().suspensionSpring.spring));
        // Only the damper changes on the front springs. Spring 35000 and target 0.5 are the
        // WheelCollider's starting spring.
        Assert.All(new[] { car.FrontLeftWheelCollider, car.FrontRightWheelCollider }, w => Assert.Equal(new JointSpring { spring = 35000, damper = 3000, targetPosition = 0.5f }, w.GetComponent<WheelCollider>().suspensionSpring));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("1-m3(Clone)f_sus_distance"));
        // Camber 2.7 is expected back from PlayerPrefs as the int 2, so the saved value is whole.
        Assert.Equal(2, PlayerPrefs.GetInt("1-m3(Clone)r_camber"));
        Assert.Equal(40000, PlayerPrefs.GetFloat("1-m3(Clone)r_sus_spring"));
        Assert.Equal(3000, PlayerPrefs.GetFloat("1-m3(Clone)f_sus_damper"));
    }

    [Fact]
    public void Aid_switched_on_stays_on_at_the_next_start_and_in_the_world()
    {
        // Each control_menu call follows the "set" of its own control; the calls read the control
        // when they run.
        Run("set abs on", "call control_menu abss1", "set abs1 0.5", "call control_menu abss2", "set traction on", "call control_menu tractionn1", "set max 20", "call control_menu maxx");
        Assert.True(Car().ABS);
        Assert.Equal(0.5f, Car().ABSThreshold);
        Assert.True(Car().tractionHelper);
        Assert.Equal(20, Car().highspeedsteerAngle);
        Run("load 0");
        Assert.True(Car().ABS);
        Assert.Equal(0.5f, Car().ABSThreshold);
        Assert.True(Of<Toggle>("traction").isOn);
        // ESP was never switched on, so it must stay off after the reload. In the world, ESP and
        // steeringHelper are also expected to stay off.
        Assert.False(Car().ESP);
        ToWorld();
        Assert.Equal(new[] { true, false, false, true }, new[] { Car().ABS, Car().ESP, Car().steeringHelper, Car().tractionHelper });
        Assert.Equal(0.5f, Car().ABSThreshold);
        Assert.Equal(20, Car().highspeedsteerAngle);
        // Switching ABS off must also be saved: it stays off through a further reload.
        Run("load 0", "set abs off", "call control_menu abss1", "load 0");
        Assert.False(Car().ABS);
    }

    [Fact]
    public void Drive_type_per_car_is_set_and_saved_for_that_car_into_the_world()
    {
        Run("set dropdown 2", "call wheel_type change_type");
        Assert.Equal(RCC_CarControllerV3.WheelType.AWD, Car()._wheelTypeChoise);
        // Calling wheel_type Start after the car change makes the menu read car 6's own saved
        // type, which is expected to be RWD. Back on car 0, the world gets car 0's saved AWD.
        Run("set car_change.index 6", "call car_change change_car", "call wheel_type Start");
        Assert.Equal(RCC_CarControllerV3.WheelType.RWD, Car()._wheelTypeChoise);
        Run("set car_change.index 0", "call car_change change_car");
        ToWorld();
        Assert.Equal(RCC_CarControllerV3.WheelType.AWD, Car()._wheelTypeChoise);
    }

    [Fact]
    public void Nitro_and_turbo_switch_on_the_car_are_saved_and_their_message_fades()
    {
        // One nitro call saves usenitro 1 and shows nos_text, while the car's useNOS is expected
        // false both now and after reloading scene 0.
        Run("call nitro_turbo nitro");
        Assert.False(Car().useNOS);
        Assert.Equal(1, PlayerPrefs.GetInt("usenitro"));
        Assert.True(game.Find("nos_text").activeSelf);
        Assert.False(game.Find("nos_text2").activeSelf);
        // Two turbo calls are expected to leave useTurbo on and to show turbo_text2.
        Run("call nitro_turbo turbo", "call nitro_turbo turbo");
        Assert.True(Car().useTurbo);
        Assert.True(game.Find("turbo_text2").activeSelf);
        Run("frames 100");
        Assert.Equal(0, Of<Text>("nos_text").color.a);
        Run("load 0");
        Assert.False(Car().useNOS);
    }

    [Fact]
    public void Mute_silences_and_hides_the_sliders_and_the_music_level_reaches_the_world()
    {
        Assert.Equal(1, AudioListener.volume);
        Assert.True(game.Find("music").activeSelf);
        // The master toggle muting when on is the reverse of its name: "off" leaves volume 1 and
        // the sliders shown, and only "on" sets the listener to 0 and hides the music and sfx
        // sliders.
        Run("set master off", "call volume mute");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(game.Find("music").activeSelf);
        // The music level is set on the camera's AudioSource here and is expected on the world's
        // volume2 source after ToWorld.
        Run("set music 0.7", "call volume change_music");
        Assert.Equal(0.7f, Of<AudioSource>("camera").volume);
        Run("set master on", "call volume mute");
        Assert.Equal(0, AudioListener.volume);
        Assert.False(game.Find("music").activeSelf || game.Find("sfx").activeSelf);
        ToWorld();
        Assert.Equal(0.7f, Of<AudioSource>("volume2").volume);
    }

    [Fact]
    public void Speed_unit_chosen_is_set_and_kept()
    {
        Run("call kmh_mph mph");
        Assert.Equal(RCC_Settings.Units.MPH, RCC_Settings.Instance.units);
        Run("load 0");
        Assert.Equal(RCC_Settings.Units.MPH, RCC_Settings.Instance.units);
        Run("call kmh_mph kmh");
        Assert.Equal(RCC_Settings.Units.KMH, RCC_Settings.Instance.units);
        Run("load 0");
        Assert.Equal(RCC_Settings.Units.KMH, RCC_Settings.Instance.units);
    }

    [Fact]
    public void Steering_wheel_control_is_switched_in_the_car_settings()
    {
        Run("call control steer", "call control control_check");
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        Run("call control arrow", "call control control_check");
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
    }

    [Fact]
    public void Difficulty_picks_the_worlds_drift_mode()
    {
        // hard gives DelayPower, normal gives Power and easy gives Normal. Once in the world,
        // load_diff applies a new choice without another scene load.
        Run("call difficulty hard");
        ToWorld();
        Assert.Equal(DriftMode.DelayPower, Of<DriftManager>("canvas").driftMode);
        Run("call difficulty normal", "call difficulty load_diff");
        Assert.Equal(DriftMode.Power, Of<DriftManager>("canvas").driftMode);
        Run("call difficulty easy", "call difficulty load_diff");
        Assert.Equal(DriftMode.Normal, Of<DriftManager>("canvas").driftMode);
    }

    [Fact]
    public void Traffic_is_off_in_the_world_unless_switched_on()
    {
        ToWorld();
        // Neither the traffic nor its waypoint root is on until traffic_on has been called in the
        // menu.
        Assert.False(game.Find("traf").activeSelf || game.Find("WaypointRoot").activeSelf);
        Run("load 0", "call traffic traffic_on");
        ToWorld();
        Assert.True(game.Find("traf").activeSelf && game.Find("WaypointRoot").activeSelf);
    }

    [Fact]
    public void Bonus_code_pays_once_and_an_unknown_one_follows_the_lucky_rule()
    {
        // Codes match whatever their case. OBLARIX pays 250, shows "text" and clears the input
        // field, but the same code in lower case then pays nothing and shows try_again.
        Run("set input OBLARIX", "call textfield key_check");
        Assert.Equal(250, PlayerPrefs.GetInt("coin"));
        Assert.True(game.Find("text").activeSelf);
        Assert.Equal("", Of<InputField>("input").text);
        Run("set input oblarix", "call textfield key_check");
        Assert.Equal(250, PlayerPrefs.GetInt("coin"));
        Assert.True(game.Find("try_again").activeSelf);
        Assert.False(game.Find("lucky").activeSelf);
        // Empty input and the used code Oblarix alternate with empty tries. The expected coins
        // 500, 500, 750, 750 fix which tries pay: the first and third, 250 each. lucky is shown at
        // the end.
        int[] coins = new int[4];
        for (int i = 0; i < 4; i++)
        {
            Run(i == 1 ? "set input Oblarix" : "set input", "call textfield key_check");
            coins[i] = PlayerPrefs.GetInt("coin");
        }
        Assert.Equal(new[] { 500, 500, 750, 750 }, coins);
        Assert.True(game.Find("lucky").activeSelf);
    }

    [Fact]
    public void Link_opens_the_set_address_and_an_empty_one_nothing()
    {
        // An empty urll opens nothing, so the last opened address is compared with its value from
        // before this test.
        string before = Application.openedURL;
        Run("call url open_url");
        Assert.Equal(before, Application.openedURL);
        Run("set url.urll http://localhost/drift", "call url open_url");
        Assert.Equal("http://localhost/drift", Application.openedURL);
    }

    [Fact]
    public void Ads_show_the_banner_and_the_interstitial_only_once_loaded()
    {
        // Only ads added during this test are counted. Two ShowGecis calls give a single
        // interstitial, and the first word of each entry names the ad kind.
        int shown = admob.Admob.Instance().shown.Count;
        Run("call AdManager ShowBanner", "call AdManager ShowGecis", "call AdManager ShowGecis");
        Assert.Equal(new[] { "banner", "interstitial" }, admob.Admob.Instance().shown.Skip(shown).Select(ad => ad.Split(' ')[0]));
    }

    [Fact]
    public void Garage_camera_orbits_slower_while_a_panel_is_open()
    {
        // 50 frames are expected to turn the camera 7.2 degrees, or 0.72 while the tun panel is
        // on. One frame runs before y is read again, so the measured frames all have the panel on.
        float y = game.Find("Cam").transform.eulerAngles.y;
        Run("frames 50");
        Assert.Equal(0.02f * 360, game.Find("Cam").transform.eulerAngles.y - y, 2);
        Run("active tun on", "frames 1");
        y = game.Find("Cam").transform.eulerAngles.y;
        Run("frames 50");
        Assert.Equal(0.002f * 360, game.Find("Cam").transform.eulerAngles.y - y, 2);
    }

    [Fact]
    public void Create_menu_saves_its_engine_and_suspension_and_onn_takes_them_to_the_world()
    {
        // The c_ scripts save under their own c_ keys. Cutter "off" is saved as 1 here, the
        // reverse of engine_menu.
        Run("set cutter off", "call c_engine change_cutter", "set count 3", "call c_engine change_count", "set wheel_type 2", "call c_engine change_wheel_type", "set fdis 0.25", "call c_suspension fdiss");
        Assert.Equal(new[] { 1, 3, 2 }, new[] { "c_cutter", "c_count", "c_wheel_type" }.Select(PlayerPrefs.GetInt));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("c_f_sus_distance"));
        Run("set rspr 30000", "call c_suspension rsprr");
        Assert.Equal(new JointSpring { spring = 30000, damper = 4500, targetPosition = 0.5f }, Car().RearLeftWheelCollider.GetComponent<WheelCollider>().suspensionSpring);
        // Twelve presses are expected to leave the torque text at 10000 and the lowest RPM at 250.
        // One step up from there gives 450.
        for (int i = 0; i < 12; i++) Run("call c_engine e_torque_up", "call c_engine lowest_rpm_down");
        Assert.Equal(new[] { "10000\n", "250\n" }, new[] { TextOf("etorque"), TextOf("LowestRpmText") });
        Run("call c_engine lowest_rpm_up");
        Assert.Equal("450\n", TextOf("LowestRpmText"));
        // onn carries the create menu settings into the world. There a few frames pass before the
        // checks, and the cutter "off" choice shows as 7500 RPM.
        Run("call next_pre_exit onn");
        ToWorld();
        Run("frames 5");
        Assert.Equal(3, Car().totalGears);
        Assert.Equal(RCC_CarControllerV3.WheelType.AWD, Car()._wheelTypeChoise);
        Assert.Equal(7500, Car().maxEngineRPM);
        Assert.Equal(0.25f, Car().FrontRightWheelCollider.GetComponent<WheelCollider>().suspensionDistance);
        Assert.Equal(new JointSpring { spring = 30000, damper = 4500, targetPosition = 0.5f }, Car().RearRightWheelCollider.GetComponent<WheelCollider>().suspensionSpring);
        // Back in scene 0, create_menu is expected to read 0.
        Run("load 0");
        Assert.Equal(0, PlayerPrefs.GetInt("create_menu"));
    }

    [Fact]
    public void Wheel_preview_turns_with_the_slider_and_straightens_when_hidden()
    {
        // The slider angle turns both front wheel previews the other way: 30 gives -30. Hiding the
        // slider returns them to 0.
        Run("set tire_angle 30");
        Assert.Equal(-30, Car().FrontLeftWheelTransform.eulerAngles.y);
        Assert.Equal(-30, Car().FrontRightWheelTransform.eulerAngles.y);
        Run("active tire_angle off");
        Assert.Equal(0, Car().FrontLeftWheelTransform.eulerAngles.y);
    }

    [Fact]
    public void Panel_helpers_switch_targets_on_and_mirror_useless()
    {
        Run("call deactive deactivee");
        Assert.True(game.Find("Targets0").activeSelf && game.Find("Targets1").activeSelf);
        Assert.True(game.Find("array1").activeSelf);
        // useless mirrors its state onto array0 and array1: off hides both, and on brings array0
        // back.
        Run("active useless off");
        Assert.False(game.Find("array0").activeSelf || game.Find("array1").activeSelf);
        Run("active useless on");
        Assert.True(game.Find("array0").activeSelf);
    }
}
