/*
 * The rules, branches and error paths that the jobs rest on.
 */
using System;
using System.Linq;
using IAP;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// Each test builds a scene with StartCity or Drive, scripts it as text commands passed to Run (set
/// a field, call a button, enter or exit a trigger, hit at a speed, feed an axis, advance frames),
/// then reads the result back through money, menugarage, Active, TextOf, Get and Find.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Upgrade_WithTooFewCrystalsChangesNothingAndTheAddCoinsPanelAnswers()
    {
        StartCity();
        // One crystal is enough for the first engine press, which lifts the level to 1 and leaves
        // 0 crystals; the second press then finds none, so the level stays at 1 and panel_addcoins
        // is left open.
        Run("set money money crystal1 1", "call menugarage button_engine_lvl", "call menugarage button_engine_lvl", "frames 1");
        Assert.Equal(1f, menugarage.car_01_EngineLvl);
        Assert.Equal(0f, money.crystal1);
        Assert.True(Active("panel_addcoins"));
        Run("set money money crystal1 5", "call menugarage button_trans_lvl", "call menugarage button_addcoins_ok", "frames 1");
        Assert.Equal(0f, menugarage.car_01_TransLvl);
        Assert.False(Active("panel_addcoins"));
        Assert.True(Active("panel_addcoins_watchvideo"));
        Run("call menugarage button_back", "frames 1");
        Assert.True(Get<menugarage>("menugarage").garage);
        Run("call menugarage button_addcoins_no", "call menugarage button_trans_lvl", "frames 1");
        Assert.False(Active("panel_addcoins_watchvideo"));
        Assert.Equal(1f, menugarage.car_01_TransLvl);
    }

    [Fact]
    public void Upgrade_AtTheTopLevelTakesNoCrystals()
    {
        StartCity();
        // Engine level 3 and wheel level 2 are set as the top levels, so the presses below must
        // spend none of the 5 crystals and must show no price panel.
        Run("set menugarage menugarage car_01_EngineLvl 3", "set menugarage menugarage car_01_WheelLvl 2", "set money money crystal1 5");
        Run("call menugarage button_engine_lvl", "call menugarage button_wheel_lvl", "frames 1");
        Assert.Equal(5f, money.crystal1);
        Assert.False(Active("panel_engine_price"));
        Assert.False(Active("panel_wheel_price"));
    }

    [Fact]
    public void Paint_WithoutCrystalsKeepsTheColourAndOpensAddCoins()
    {
        StartCity();
        Material paint = Get<menugarage>("menugarage").car01mat;
        Color before = paint.color;
        Run("call menugarage button_color_lvl", "frames 1");
        Assert.Equal(before, paint.color);
        Assert.True(Active("panel_addcoins"));
    }

    [Fact]
    public void Exchange_WithTooLittleMoneySaysSoAndChangesNothing()
    {
        StartCity();
        // The starting balance of 900 asserted below is too little for the exchange, so the panel
        // stays open and both balances are unchanged.
        Run("call menugarage button_exchange_open", "frames 1", "call menugarage button_exchange_ok", "frames 1");
        Assert.Equal("no money", TextOf("exchange_text_no_money"));
        Assert.Equal("", TextOf("exchange_text_ok"));
        Assert.Equal(900f, money.money1);
        Assert.Equal(0f, money.crystal1);
        Assert.True(Active("panel_exchange"));
    }

    [Fact]
    public void Pause_InTheGarageIsUndoneOnTheNextFrame()
    {
        StartCity();
        // A single frame after the pause press, timeScale must be back at 1.
        Run("call menugarage button_pause", "frames 1");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BuyOffer_OpensForOtherCarsOnlyAndWithTooLittleMoneyBuysNothing()
    {
        Drive();
        // Price 1000 is above the starting 900. Entering with car02, the car this trigger offers,
        // must not open the panel, while car04 must.
        Run("set buy_car02 buy_car02 current_car_price 1000", "enter buy_car02 car02", "frames 1");
        Assert.False(Active("buy_car02.Panel_buy_car"));
        Run("enter buy_car02 car04", "frames 1");
        Assert.True(Active("buy_car02.Panel_buy_car"));
        Assert.True(Active("buy_car02.no_money_object"));
        Assert.False(Active("buy_car02.Panel_buy_car_button_buy"));
        // Pressing buy while the buy button is hidden must neither charge anything nor save
        // car02_purchased.
        Run("call buy_car02 button_buy_car", "frames 1");
        Assert.Equal(900f, money.money1);
        Assert.False(PlayerPrefs.HasKey("car02_purchased"));
        Run("exit buy_car02 car04", "frames 1");
        Assert.False(Active("buy_car02.Panel_buy_car"));
    }

    [Theory]
    [InlineData("en_US.UTF-8", "Buy this car?", "No money", "You crashed, the game is over")]
    [InlineData("ru_RU.UTF-8", "Купить машину?", "Нехватает денег", "Вы разбились, игра окончена")]
    public void Texts_FollowTheSystemLanguage(string lang, string buy, string noMoney, string crashed)
    {
        // LANG is saved and restored in finally so the other tests keep their language. If LANG
        // was unset, saved is null, and SetEnvironmentVariable with null removes it again.
        string saved = Environment.GetEnvironmentVariable("LANG");
        Environment.SetEnvironmentVariable("LANG", lang);
        try
        {
            Drive();
            Run("set buy_car05 buy_car05 current_car_price 1000", "enter buy_car05 car01", "frames 1");
            // All three texts are compared as one array, so a failure shows every mismatch at
            // once. youdead_text is looked up at the scene root, not under buy_car05.
            Assert.Equal(new[] { buy, noMoney, crashed }, new[] { TextOf("buy_car05.buy_car_text"), TextOf("buy_car05.no_money_text"), TextOf("youdead_text") });
        }
        finally
        {
            Environment.SetEnvironmentVariable("LANG", saved);
        }
    }

    [Fact]
    public void Health_HitDamageStepsAtSpeeds8_15And35()
    {
        Drive();
        var live = Get<car_live01>("car01");
        float before = live.health_car01;
        // The hits add up: speed 8 costs nothing, 9 costs 3, 16 costs 17 - 3 = 14, and 36 costs 54
        // - 17 = 37, so a hit loses 3 above 8, 14 above 15 and 37 above 35.
        Run("hit car01 8");
        Assert.Equal(before, live.health_car01);
        Run("hit car01 9");
        Assert.Equal(before - 3f, live.health_car01);
        Run("hit car01 16");
        Assert.Equal(before - 17f, live.health_car01);
        Run("hit car01 36");
        Assert.Equal(before - 54f, live.health_car01);
    }

    [Fact]
    public void Health_OnlyTheSelectedCarInTheCityIsHurt()
    {
        StartCity();
        // In the city car01 keeps its 100 after a hit at 40. After button_back, the same hit
        // leaves car02 at 0.
        Run("hit car01 40");
        Assert.Equal(100f, Get<car_live01>("car01").health_car01);
        Run("call menugarage button_back", "frames 1", "hit car02 40");
        Assert.Equal(0f, Get<car_live02>("car02").health_car02);
    }

    [Fact]
    public void Health_LowMendsFasterAndZeroEndsTheGame()
    {
        Drive();
        var live = Get<car_live01>("car01");
        // By the steps above these hits cost 37 + 37 + 14 = 88. The check at one decimal place
        // expects 13.2 after 50 frames of mending. The next hit at 20 costs 14, which is more than
        // 13.2, so it must reach zero and bring up UI_gameover.
        Run("hit car01 40", "hit car01 40", "hit car01 20", "frames 50");
        Assert.Equal(13.2f, live.health_car01, 1);
        Assert.False(Active("UI_gameover"));
        Run("hit car01 20", "frames 1");
        Assert.True(Active("UI_gameover"));
        Assert.False(Active("ui_game"));
        Assert.False(Get<RCCCarControllerV2>("car01").mobileController);
    }

    [Fact]
    public void Tow_WorksOnlyForTheDrivenCarAndNotDuringTheWait()
    {
        Drive();
        // The press on car02 must leave it at (20, 0, 0). Moving car01 to the origin and pressing
        // again checks that the second press during the wait leaves it there.
        Run("call car02 button_evac", "call car01 button_evac", "frames 1");
        Assert.Equal("(20, 0, 0)", Find("car02").transform.position.ToString());
        Find("car01").transform.position = Vector3.zero;
        Run("call car01 button_evac", "frames 1");
        Assert.Equal("(0, 0, 0)", Find("car01").transform.position.ToString());
        // reloadtime between 119 and 120 shows the wait was started by an earlier press and has
        // run at most one second since.
        Assert.InRange(Get<evacuation>("car01").reloadtime, 119f, 120f);
    }

    [Fact]
    public void CarChange_GivesControlAndTheCameraToTheSelectedCar()
    {
        // The purchase flag is saved before StartCity, so button_next_car can select car02.
        PlayerPrefs.SetFloat("car02_purchased", 1f);
        StartCity();
        Run("call menugarage button_next_car", "call menugarage button_back", "call camera button_change_view", "frames 1");
        Assert.True(Get<RCCCarControllerV2>("car02").canControl);
        Assert.False(Get<RCCCarControllerV2>("car01").canControl);
        Assert.True(Get<car_live02>("car02").enabled);
        Assert.False(Get<car_live01>("car01").enabled);
        Assert.Same(Find("car02"), Get<RCCCamManager>("camera").target);
        Assert.Equal(Find("targetcabina02").transform.position.ToString(), Find("camera").transform.position.ToString());
    }

    [Fact]
    public void CameraHelpers_OrbitByMouseAndKeepTheirObjectsTurned()
    {
        StartCity();
        // Two frames of Mouse X at 1 must turn the orbit 10 degrees while keeping it 10 units from
        // target. Miss_check_rotate is expected at 50 * 0.06 = 3 degrees.
        Run("axis Mouse X 1", "frames 2");
        Transform orbit = Find("RCCCameraOrbit").transform;
        Assert.Equal(10f, orbit.eulerAngles.y, 1);
        Assert.Equal(10f, (orbit.position - Find("target").transform.position).magnitude, 2);
        Assert.Equal(50f * 0.06f, Find("Miss_check_rotate").transform.eulerAngles.y, 2);
        AssertFaces(Find("ico_lookrotation").transform, Find("camera").transform);
        AssertFaces(Find("RCCChildFixedCam").transform, Find("car01").transform);
    }

    /// <summary>
    /// Checks that the looker's local +Z axis points at the target. The world forward direction
    /// from TransformDirection, stretched to the distance, must equal the offset to two decimals.
    /// For a target 5 units straight ahead the difference is 0. A looker standing on its target
    /// passes trivially.
    /// </summary>
    private static void AssertFaces(Transform looker, Transform target)
    {
        Vector3 toTarget = target.position - looker.position;
        Vector3 forward = looker.TransformDirection(new Vector3(0f, 0f, 1f));
        Assert.Equal(0f, (forward * toTarget.magnitude - toTarget).magnitude, 2);
    }

    [Fact]
    public void Ads_InterstitialAtMostOncePerCooldownAndRewardOnlyAfterTheWait()
    {
        StartCity();
        // A forced request right after start must not show a video, and after 480 frames two
        // forced requests must show exactly one, counted line by line in the log.
        Run("set rotator_reclam rotator_reclam reclam_on_hard true", "frames 1");
        Assert.DoesNotContain("test ad shown: video", Log);
        Run("frames 480", "set rotator_reclam rotator_reclam reclam_on_hard true", "frames 1",
            "set rotator_reclam rotator_reclam reclam_on_hard true", "frames 1");
        Assert.Single(Log.Split('\n'), l => l.Contains("test ad shown: video"));
        // Two watch presses must give only 1 crystal.
        Run("call menugarage button_addcoins_watch", "frames 1", "call menugarage button_addcoins_watch", "frames 1");
        Assert.Equal(1f, money.crystal1);
    }

    [Fact]
    public void Ads_NoAdsSavedStopsEveryRequest()
    {
        // The noads flag is saved before StartCity. Even after 500 frames, a forced request and a
        // watch press must then log no ad and give no crystal.
        PlayerPrefs.SetFloat("noads", 1f);
        StartCity();
        Run("frames 500", "set rotator_reclam rotator_reclam reclam_on_hard true", "call menugarage button_addcoins_watch", "frames 2");
        Assert.DoesNotContain("test ad shown", Log);
        Assert.Equal(0f, money.crystal1);
    }

    [Fact]
    public void Store_ProcessPurchaseCreditsThePackSavesItAndTurnsAdsOff()
    {
        StartCity();
        var store = Get<InAppManager>("InAppManager");
        // 900 + 5000 + 25000 = 30900, so gp_money_5000 must add nothing. The total must also be
        // saved under money_save, and no_ads must stay on after the scene is started again.
        store.ProcessPurchase(new PurchaseEventArgs(new Product("money_5000")));
        store.ProcessPurchase(new PurchaseEventArgs(new Product("money_25000")));
        store.ProcessPurchase(new PurchaseEventArgs(new Product("gp_money_5000")));
        Assert.Equal(30900f, money.money1);
        Assert.Equal(30900f, PlayerPrefs.GetFloat("money_save"));
        Assert.True(rotator_reclam.no_ads);
        StartCity();
        Assert.True(rotator_reclam.no_ads);
    }
}
