/*
 * One short test for each job of the game, run through the example's scenes and commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the GameTest constructor runs before every one:
/// script statics reset and PlayerPrefs starts from an empty temporary file.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void StartGame_MenuLoadsLoadingSceneThenCity()
    {
        Player.Start(0);
        // A requested load happens only at the end of Player.Frame, so each scene change takes one
        // frame: menu (0) to scene 1 here, then 1 to the city (2).
        Run("call play On_play", "frames 1");
        Assert.Equal(1, Application.loadedLevel);
        Run("frames 1");
        Assert.Equal(2, Application.loadedLevel);
        // Application.LoadLevelAsync writes this line, so the check expects scene 1 to reach the
        // city through the asynchronous load.
        Assert.Contains("loading scene 2", Log);
        Assert.NotNull(Find("menugarage"));
    }

    [Fact]
    public void Garage_SwitchesWithCityWalksCarsAndTurnsCamera()
    {
        Drive();
        Assert.True(Active("ui_game"));
        Assert.False(Active("ui_garage"));
        Assert.Same(Find("car01"), Get<RCCCamManager>("camera").target);
        Run("call menugarage button_garage_enter", "frames 1");
        Assert.True(Active("ui_garage"));
        Assert.True(Active("garage_light"));
        Assert.Equal(65568, Get<Camera>("camera").cullingMask);
        Assert.Same(Find("cargarage"), Get<RCCCamManager>("camera").target);
        // Only a copy that Player.Clone makes without a parent gets the (Clone) suffix, so this
        // counts three top-level copies of blackout.
        Assert.Equal(3, Player.objects.Count(o => o.name == "blackout(Clone)"));
        Run("call menugarage button_next_car", "frames 1");
        Assert.True(Active("car02garage"));
        Assert.False(Active("car01garage"));
        Assert.True(Active("non_aviable"));
        Assert.False(Active("button_back_gameobject"));
        Run("call menugarage button_prev_car", "call menugarage button_turn_cam_right", "frames 1");
        Assert.True(Active("car01garage"));
        Assert.True(Active("Button_turn_cam_left"));
        Assert.Equal("(612, -25.31, -758.88)", Find("target").transform.position.ToString());
    }

    [Fact]
    public void Upgrades_RaiseLevelsWithCrystalsChangeTheCarAndAreSaved()
    {
        StartCity();
        // The level-1 torque and top speed are set first, and the engine upgrade must carry them
        // into the car as 300 and 220.
        Run("set menugarage menugarage car_01_EngineTorqueLvl_1 300", "set menugarage menugarage car_01_MaxSpeedLvl_1 220", "set money money crystal1 5");
        Run("call menugarage button_engine_lvl", "call menugarage button_trans_lvl", "call menugarage button_wheel_lvl", "frames 1");
        var car = Get<RCCCarControllerV2>("car01");
        Assert.Equal(300f, car.engineTorque);
        Assert.Equal(220f, car.maxspeed);
        Assert.Same(car.FLWheelTransform1, car.FrontLeftWheelTransform);
        Assert.True(Active("car01_wheels1"));
        // Three upgrades at one crystal each: 5 - 3 = 2.
        Assert.Equal(2f, money.crystal1);
        Assert.Equal("2", TextOf("engine_price_text"));
        StartCity();
        Assert.Equal(new[] { 1f, 1f, 1f, 2f }, new[] { menugarage.car_01_EngineLvl, menugarage.car_01_TransLvl, menugarage.car_01_WheelLvl, money.crystal1 });
        Assert.Same(Get<RCCCarControllerV2>("car01").RRWheelTransform1, Get<RCCCarControllerV2>("car01").RearRightWheelTransform);
    }

    [Fact]
    public void Paint_GivesARandomColourForOneCrystal()
    {
        StartCity();
        Material paint = Get<menugarage>("menugarage").car01mat;
        Color before = paint.color;
        // One crystal pays for one paint, so the balance drops from 1 to 0 and is saved under
        // crystal_save.
        Run("set money money crystal1 1", "call menugarage button_color_lvl");
        Assert.NotEqual(before, paint.color);
        Assert.Equal(0f, money.crystal1);
        Assert.True(PlayerPrefs.HasKey("crystal_save"));
        Color painted = paint.color;
        StartCity();
        Assert.Equal(painted, Get<menugarage>("menugarage").car01mat.color);
    }

    [Fact]
    public void Exchange_TurnsThousandMoneyIntoOneCrystal()
    {
        StartCity();
        // 1500 allows exactly one exchange: 1500 - 1000 = 500 money, plus one crystal, which is
        // saved at once.
        Run("set money money money1 1500", "call menugarage button_exchange_open", "frames 1");
        Assert.True(Active("panel_exchange"));
        Assert.Equal("OK", TextOf("exchange_text_ok"));
        Run("call menugarage button_exchange_ok", "frames 1");
        Assert.Equal(500f, money.money1);
        Assert.Equal(1f, PlayerPrefs.GetFloat("crystal_save"));
        Assert.False(Active("panel_exchange"));
    }

    [Fact]
    public void Pause_StopsAndRestartsTime()
    {
        Drive();
        // With timeScale at 0, Player.Frame sets Time.deltaTime to step × 0, so nothing timed
        // moves while paused.
        Run("call menugarage button_pause", "frames 1");
        Assert.Equal(0f, Time.timeScale);
        Run("call menugarage button_pause", "frames 1");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BuyCar_ChargesUnlocksAndSavesSoTheOfferIsGoneNextStart()
    {
        Drive();
        // Setting the price to 500 before the trigger fixes the numbers: 900 starting money - 500
        // = 400.
        Run("set buy_car03 buy_car03 current_car_price 500", "enter buy_car03 car01", "frames 1");
        Assert.True(Active("buy_car03.Panel_buy_car"));
        Assert.Equal("500", TextOf("buy_car03.price_car_text"));
        Assert.True(Active("buy_car03.Panel_buy_car_button_buy"));
        Run("call buy_car03 button_buy_car", "frames 1");
        Assert.Equal(400f, money.money1);
        Assert.True(Get<menugarage>("menugarage").purchased_car03);
        Assert.Null(Find("buy_car03"));
        StartCity();
        Assert.Null(Find("buy_car03"));
        Run("call menugarage button_next_car", "call menugarage button_next_car", "frames 1");
        Assert.False(Active("non_aviable"));
    }

    [Fact]
    public void Pickups_RollOnStartAndGiveMoneyOrACrystal()
    {
        // A fixed seed makes the start-up rolls repeat, which decides what each pickup becomes.
        Random.InitState(338);
        StartCity();
        Assert.True(Active("moneta1.monetamodel"));
        Assert.True(Active("moneta2.crystalmodel"));
        Assert.Null(Find("moneta3"));
        Run("enter moneta1 car01", "enter moneta2 car01", "frames 1");
        // From the starting 900, the accepted range lets the coin give between 50 and 114.
        Assert.InRange(money.money1, 950f, 1014f);
        Assert.Equal(money.money1, PlayerPrefs.GetFloat("money_save"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("crystal_save"));
        Assert.Null(Find("moneta1"));
        Assert.Equal(2, Player.objects.Count(o => o.name == "ring_sound_destroy(Clone)"));
        Run("frames 55");
        Assert.Null(Find("ring_sound_destroy(Clone)"));
    }

    [Fact]
    public void Health_HitsLowerItRepairMendsWaterEndsTheGameRestartWipes()
    {
        Drive();
        // A hit of 20 leaves health at 86, and the life line's x scale follows health / 100: 86 →
        // 0.86.
        Run("hit car01 20", "frames 1");
        var live = Get<car_live01>("car01");
        Assert.Equal(86f, live.health_car01, 1);
        Assert.Equal(0.86f, Find("life_line_car01").transform.localScale.x, 2);
        // Fifty frames at the repair point bring health from 86 to 95.6 and money from 900 to 870.
        Run("enter car01 zapravka", "frames 50");
        Assert.Equal(95.6f, live.health_car01, 1);
        Assert.Equal(870f, money.money1, 0);
        Assert.False(Active("UI_gameover"));
        Run("exit car01 zapravka", "enter car01 water", "frames 1");
        Assert.True(Active("UI_gameover"));
        Assert.False(Get<RCCCarControllerV2>("car01").canControl);
        Assert.True(Get<ParticleEmitter>("car01.destroy_effect").emit);
        // Restart clears PlayerPrefs, shown by the language key being gone, and asks for scene 1,
        // which loads at the end of the next frame.
        Run("call car01 button_restart");
        Assert.False(PlayerPrefs.HasKey("language"));
        Run("frames 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Tow_MovesTheCarAddsAWaitAndShowsItsButtonWhenNearlyOver()
    {
        Drive();
        Assert.True(Active("button_evacuation_car01"));
        // The tow moves the car, starts a wait of about 120 and hides the button; the range allows
        // for one frame's time already taken off.
        Run("call car01 button_evac", "frames 1");
        Assert.Equal("(189.22, 1.5, -1973.88)", Find("car01").transform.position.ToString());
        Assert.InRange(Get<evacuation>("car01").reloadtime, 119.9f, 120f);
        Assert.False(Active("button_evacuation_car01"));
        Run("set car01 evacuation reloadtime 1.5", "frames 30");
        Assert.True(Active("button_evacuation_car01"));
    }

    [Fact]
    public void Cameras_ChangeViewSwitchesChaseAndCockpitOfTheSelectedCar()
    {
        Drive();
        var camera = Find("camera");
        Assert.Equal("(10, 2, -8)", camera.transform.position.ToString());
        // Both calls run before the frame, so the cockpit view is checked on the towed car.
        Run("call car01 button_evac", "call camera button_change_view", "frames 1");
        Assert.True(camera.GetComponent<cabina_camera>().enabled);
        Assert.Equal(17.8f, camera.transform.eulerAngles.y, 2);
        Assert.False(camera.GetComponent<SmoothFollow>().enabled);
        Assert.Equal(Find("targetcabina01").transform.position.ToString(), camera.transform.position.ToString());
        Assert.Equal(40f, camera.GetComponent<Camera>().fieldOfView);
        Run("call camera button_change_view", "frames 1");
        Assert.True(camera.GetComponent<SmoothFollow>().enabled);
        Assert.False(camera.GetComponent<cabina_camera>().enabled);
    }

    [Fact]
    public void Siren_ButtonTurnsItOnAndOff()
    {
        StartCity();
        Assert.False(Active("sirena"));
        Run("call Migalka button_migalka", "frames 1");
        Assert.True(Active("sirena"));
        Run("call Migalka button_migalka", "frames 1");
        Assert.False(Active("sirena"));
    }

    [Fact]
    public void Options_SwapTheOptionsPanelAndThePauseButton()
    {
        StartCity();
        Assert.False(Active("PanelOptions"));
        // No frame runs between the calls and the checks, so the panels must switch inside the
        // calls themselves.
        Run("call RCCPanelController option");
        Assert.True(Active("PanelOptions"));
        Assert.False(Active("pausebutton"));
        Run("call RCCPanelController optionclose");
        Assert.False(Active("PanelOptions"));
        Assert.True(Active("pausebutton"));
    }

    [Fact]
    public void TouchControls_RampInputUpWhileHeldAndDownAfter()
    {
        StartCity();
        // Pressing ramps input by 0.06 per frame: 10 frames give 0.6, and 20 more would reach 1.8
        // but stop at 1.
        Run("down RCCUIController", "down RCCNGUIController", "frames 10");
        Assert.Equal(0.6f, Get<RCCUIController>("RCCUIController").input, 3);
        Assert.Equal(0.6f, Get<RCCNGUIController>("RCCNGUIController").input, 3);
        Run("frames 20");
        Assert.Equal(1f, Get<RCCUIController>("RCCUIController").input);
        // Lifting lowers it at the same rate from 1: 10 frames give 0.4, and 20 more stop at 0.
        Run("up RCCUIController", "up RCCNGUIController", "frames 10");
        Assert.Equal(0.4f, Get<RCCNGUIController>("RCCNGUIController").input, 3);
        Run("frames 20");
        Assert.Equal(0f, Get<RCCUIController>("RCCUIController").input);
    }

    [Fact]
    public void Dashboard_ShowsRpmSpeedAndGear()
    {
        StartCity();
        Run("set RCCUIDashboardDisplay RCCDashboardInputs RPM 2999.6", "set RCCUIDashboardDisplay RCCDashboardInputs KMH 88.2",
            "set RCCUIDashboardDisplay RCCDashboardInputs Gear 2", "frames 1");
        // RPM 2999.6 shows rounded as 3000, speed 88.2 as 88, and gear 2 as 3, one more than the
        // value.
        Assert.Equal(new[] { "3000", "88", "3" }, new[] { TextOf("RPMLabel"), TextOf("KMHLabel"), TextOf("GearLabel") });
        Run("set RCCUIDashboardDisplay RCCDashboardInputs Gear -1", "frames 1");
        Assert.Equal("R", TextOf("GearLabel"));
    }

    [Fact]
    public void Ads_RewardedVideoGivesOneCrystalAndAWait()
    {
        StartCity();
        // One rewarded video gives one crystal, saved at once, and starts a wait shown as 20;
        // after 1000 frames the text is back to GET.
        Run("call menugarage button_addcoins_watch", "frames 1");
        Assert.Equal(1f, money.crystal1);
        Assert.Equal(1f, PlayerPrefs.GetFloat("crystal_save"));
        Assert.Equal("Wait: 20", TextOf("text_whatchvideo"));
        Run("frames 1000");
        Assert.Equal("GET", TextOf("text_whatchvideo"));
    }

    [Fact]
    public void Store_AsksTheStoreWhichAnswersUnpaidAndCreditsNothing()
    {
        StartCity();
        // The stub store answers every purchase by calling OnPurchaseFailed, so neither purchase
        // credits money (still 900) or sets noads.
        Run("call InAppManager BuyProductID money_5000", "call InAppManager BuyProductID money_25000");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'money_25000'", Log);
        Assert.Equal(900f, money.money1);
        Assert.False(PlayerPrefs.HasKey("noads"));
        // In this stub Application.platform is always LinuxPlayer, and restoring is expected to be
        // refused as not supported.
        Run("call InAppManager RestorePurchases");
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Log);
    }

    [Fact]
    public void Balances_StartAt900And0AreSavedEveryTenSecondsAndKeptInBounds()
    {
        StartCity();
        Assert.Equal(900f, money.money1);
        Assert.Equal(0f, money.crystal1);
        // Values above the bounds are clamped within one frame, 150000 → 99999 and 120 → 99, yet
        // nothing is saved yet.
        Run("set money money money1 150000", "set money money crystal1 120", "frames 1");
        Assert.Equal(99999f, money.money1);
        Assert.Equal(99f, money.crystal1);
        Assert.False(PlayerPrefs.HasKey("money_save"));
        // 500 frames give the periodic save its chance; after the restart the clamped values must
        // still stand.
        Run("frames 500");
        StartCity();
        Assert.Equal(99999f, money.money1);
        Assert.Equal(99f, money.crystal1);
    }

    [Fact]
    public void Enemies_SpawnAmountOnStartAndOneMoreOnRequest()
    {
        Player.Start(2);
        // Player.Start only builds the scene and Start methods run in the first frame, so an
        // amount set before it decides how many spawn: 3.
        Run("set Spawner2 Spawner2 amount_enemy 3", "frames 1");
        Assert.Equal(3, Player.objects.Count(o => o.name.StartsWith("enemy0")));
        // Setting the static flag asks for one more enemy, 3 + 1 = 4, and the flag is cleared once
        // it is served.
        Run("set Spawner2 Spawner2 zombie_ups true", "frames 1");
        Assert.Equal(4, Player.objects.Count(o => o.name.StartsWith("enemy0")));
        Assert.False(Spawner2.zombie_ups);
    }

    [Fact]
    public void Reset_RKeyReloadsTheLoadedScene()
    {
        Drive();
        GameObject car = Find("car01");
        Run("call car01 button_evac", "key R", "frames 1");
        // Player.Load marks every old object destroyed, so the reference held from before the
        // reload tests false.
        Assert.False(car);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("(10, 0, 0)", Find("car01").transform.position.ToString());
    }

    [Fact]
    public void UsePrompt_ShowsWhileFacingAColliderInReachAndESendsAction()
    {
        Drive();
        var receiver = Find("car01").AddComponent<ActionReceiver>();
        Run("frames 1");
        // GUI.labels is emptied before each frame's OnGUI pass, so it holds only the last frame's
        // prompts; none show at the default ray reach.
        Assert.Empty(GUI.labels);
        Run("set camera RCCEnterExitCamera maxRayDistance 20", "frames 1");
        Assert.Equal(new[] { "Press ''E'' key to Use" }, GUI.labels);
        Run("key E", "frames 1");
        Assert.True(receiver.used);
    }

    private class ActionReceiver : MonoBehaviour
    {
        public bool used;

        private void Action() { used = true; }
    }

    [Fact]
    public void Effects_GoAfterTheirTimePostFallsMeshesMergeCullDistancesSet()
    {
        Player.Start(2);
        // The extra child is added after Player.Start but before the first frame, so it is already
        // under CombineChildren when the scripts' Start methods run.
        var collisionOnly = new GameObject("collision mesh");
        collisionOnly.transform.parent = Find("CombineChildren").transform;
        collisionOnly.AddComponent<MeshFilter>().sharedMesh = Get<MeshFilter>("part0").sharedMesh;
        Player.Frame(0.02f);
        // The timed removals go in steps: shot_fire_effect within 10 frames, hit_effect_destroy
        // between 10 and 20, blood and the blackout copy by 110.
        Run("frames 9");
        Assert.Null(Find("shot_fire_effect"));
        Assert.NotNull(Find("hit_effect_destroy"));
        Assert.True(Get<GUITexture>("blackout(Clone)").color.a < 1f);
        Run("frames 10");
        Assert.Null(Find("hit_effect_destroy"));
        Run("frames 90");
        Assert.Null(Find("blood"));
        Assert.Null(Find("blackout(Clone)"));
        // The hit gives the post a Rigidbody and a destroy sound at once; the post itself goes in
        // the next frame.
        Run("hit stolb_RB_Destroy 12");
        Assert.NotNull(Get<Rigidbody>("stolb_RB_Destroy"));
        Assert.NotNull(Find("DestroySound1"));
        Run("frames 1");
        Assert.Null(Find("stolb_RB_Destroy"));
        // The combined mesh holds 6 vertices, and part0 has lost its MeshRenderer after the merge.
        Assert.Equal(6, Get<MeshFilter>("Combined mesh").sharedMesh.vertices.Length);
        Assert.Null(Get<MeshRenderer>("part0"));
        // The camera's cull distances are the very array that Layer_Distance holds, not a copy.
        Assert.Same(Get<Layer_Distance>("camera").distances, Get<Camera>("camera").layerCullDistances);
    }
}
