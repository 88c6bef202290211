// One test for each thing a player can do, then the branches those rest on.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Menu and level-select actions, each starting from the main menu.
/// </summary>
public class MenuTests : Play
{
    [Fact]
    public void Level_button_opens_level_select()
    {
        // This is the line Player.Start's SceneLoaded handler writes, so it appears only after
        // Click's Settle has carried out the load.
        Assert.Contains("Scene 1 loaded", Run("click MainMenu OnClickLevel"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(4, 4)]
    [InlineData(11, 10)]
    public void Level_select_unlocks_the_open_levels(int stored, int open)
    {
        Run("pref OpenLevels " + stored, "click MainMenu OnClickLevel");
        Assert.Equal(open, PlayerPrefs.GetInt("OpenLevels"));
        // Only locks above the open count stay shown: with 4 open, Lock5 to Lock10.
        Assert.All(Enumerable.Range(1, 10), n => Assert.Equal(n > open, Shown("Lock" + n)));
    }

    [Fact]
    public void Starting_a_level_shows_an_ad_and_loading_then_loads_its_stage()
    {
        Run("click MainMenu OnClickLevel");
        // Taken before the click because the gameplay scene makes its own Loading object, and a
        // lookup by name after the load would find that one.
        GameObject loading = Get("Loading");
        string output = Run("click LevelController GamePlay 3");
        Assert.Contains("Interstitial shown", output);
        Assert.True(loading.activeSelf);
        Assert.Equal(2, Application.loadedLevel);
        LevelManager level = LevelManager.Instance.currentLevel;
        // GamePlay 3 must hand over levels[2], the LevelManager Scenes.Level builds for n = 3.
        Assert.Same(GameObject.Find("LevelController").GetComponent<LevelController>().levels[2], level);
        Assert.Equal(3, level.LevelNumber);
        Assert.True(Shown("level2Wal"));
    }

    [Fact]
    public void Back_and_escape_load_the_scene_one_index_lower()
    {
        Run("click MainMenu OnClickLevel", "click LevelController Back");
        Assert.Equal(0, Application.loadedLevel);
        StartLevel(2);
        Run("key Escape");
        Assert.Equal(1, Application.loadedLevel);
        // After Escape brings level select back, exactly one LevelController exists, so the
        // earlier one was not kept through the loads.
        Assert.Single(Engine.objects, o => o.name == "LevelController");
    }

    [Fact]
    public void Panel_slides_by_80_and_swaps_the_enabled_button()
    {
        Run("click MainMenu OnClickLevel");
        Button left = Get("MovLeftBtn").GetComponent<Button>(), right = Get("MovrightBtn").GetComponent<Button>();
        Assert.False(left.enabled);
        // 0.08 s is four frames and the panel has not moved yet; the fifth frame moves it the
        // whole 80 at once.
        Run("click LevelPanel OnClickRight", "wait 0.08");
        Assert.Equal(0, Position("Panel").x);
        Run("wait 0.02");
        Assert.Equal(-80, Position("Panel").x);
        // After the slide right only the left button is enabled; sliding back swaps them again.
        Assert.True(left.enabled && !right.enabled);
        Run("click LevelPanel OnClickLeft", "wait 0.1");
        Assert.Equal(0, Position("Panel").x);
        Assert.True(right.enabled && !left.enabled);
    }
}

/// <summary>
/// What loading each kind of stage sets up, and the clock and the pause, restart and camera
/// buttons.
/// </summary>
public class StageTests : Play
{
    [Fact]
    public void Stage_1_places_the_crane_and_swaps_cube1_for_cube5()
    {
        StartLevel(1);
        // Compared as strings in Vector3's two-decimal form, so a position must round to these
        // values.
        Assert.Equal("(23.40, 0.00, 441.60)", Position("Crane").ToString());
        Assert.Equal(-180, Get("Crane").transform.rotation.eulerAngles.y);
        Assert.False(Shown("cube1"));
        Assert.True(Shown("cube5"));
    }

    [Fact]
    public void Driving_stage_places_cubes_walls_and_fence()
    {
        StartLevel(6);
        Assert.Equal("(276.90, 0.19, 120.20)", Position("Crane").ToString());
        Assert.Equal("(286.00, 0.70, 56.00)", Position("cube2").ToString());
        Assert.Equal("(286.57, 4.01, 68.02)", Position("destinWal1").ToString());
        Assert.Equal("(286.60, -3.56, 71.62)", Position("fenceeHome").ToString());
        Assert.True(Shown("level2Wal") && !Shown("level3Wal") && Shown("cube1") && !Shown("CraneRoof"));
    }

    [Fact]
    public void Roof_stage_swaps_the_crane_for_the_roof_crane()
    {
        StartLevel(7);
        Assert.False(Shown("Crane") || Shown("craneCamera"));
        Assert.True(Shown("CraneRoof") && Shown("cranRoofcamera") && Shown("roofBtn") && Shown("level3Wal"));
        Assert.Equal("(285.33, 18.50, 57.70)", Position("CraneRoof").ToString());
    }

    [Fact]
    public void Clock_counts_down_turns_red_and_loses_at_zero()
    {
        StartLevel(1);
        Text clock = Get("Clock").GetComponent<Text>();
        Run("wait 0.1");
        // Level 1 has 120 s; after five frames, 119.9 s remain and the text shows 01 : 59.
        Assert.Equal("01 : 59", clock.text);
        Run("wait 110");
        // After 110.1 s, 9.9 s remain and the text shows 00 : 09 in red.
        Assert.Equal("00 : 09", clock.text);
        Assert.Equal(Color.red, clock.color);
        Assert.False(Shown("LoseDialog"));
        // At 120.1 s the time is over, the lose dialog is shown and the car controller is switched
        // off.
        Run("wait 10");
        Assert.True(Shown("LoseDialog"));
        Assert.False(Get("GameController").GetComponent<RCCCarControllerV2>().enabled);
    }

    [Fact]
    public void Pause_stops_the_clock_and_resume_runs_it()
    {
        StartLevel(1);
        Text clock = Get("Clock").GetComponent<Text>();
        // Paused at 0.5 s; five more seconds of frames must leave the text at 01 : 59.
        Run("wait 0.5", "click GameController paused", "wait 5");
        Assert.True(Shown("PauseDialog"));
        Assert.Equal("01 : 59", clock.text);
        Run("click GameController Resume", "wait 1.1");
        Assert.False(Shown("PauseDialog"));
        // 0.5 s plus 1.1 s of running leaves 118.4 s, shown as 01 : 58.
        Assert.Equal("01 : 58", clock.text);
    }

    [Fact]
    public void Restart_next_main_menu_and_exit_leave_the_level()
    {
        StartLevel(3);
        Assert.Contains("Scene 2 loaded", Run("click GameController paused", "click GameController Restart"));
        // Restarting must reset timeScale to 1, or later frames would add no time.
        Assert.Equal(1, Time.timeScale);
        Run("click GameController Next");
        // Next from level 3 must pick level 4, at Position4, which is a roof stage.
        Assert.Equal(4, LevelManager.Instance.currentLevel.LevelNumber);
        Assert.Equal(PlayerPosition.Position4, LevelManager.Instance.currentLevel.position);
        Assert.True(Shown("CraneRoof"));
        Run("click GameController MainMenu");
        Assert.Equal(0, Application.loadedLevel);
        StartLevel(1);
        Run("click GameController Exit");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Front_view_follows_CarFollow_and_back_view_restores_the_main_camera()
    {
        StartLevel(1);
        // CarFollow 2 must select FrontCamera1, hiding the main camera and the other two front
        // cameras.
        Run("pref CarFollow 2", "click GameController FrontCameraView");
        Assert.False(Shown("MainCamera") || Shown("FrontCamera") || Shown("FrontCamera2"));
        Assert.True(Shown("FrontCamera1"));
        Run("click GameController BackCameraView");
        Assert.True(Shown("MainCamera"));
        Assert.False(Shown("FrontCamera1"));
    }
}

/// <summary>
/// Ways to win or lose a stage: crane loads, truck delivery, roof crane, fence hits, plus the
/// guiding arrow.
/// </summary>
public class PlayTests : Play
{
    [Fact]
    public void Crane_picks_up_and_drops_twice_then_wins()
    {
        StartLevel(2);
        Vector3 cube1 = Position("cube1");
        Run("touch Crane cube1");
        Assert.Equal(1, PlayerPrefs.GetInt("Select"));
        Assert.True(Shown("cube2") && Shown("firstAnimationBtn") && Shown("mainCamera"));
        // The crane is moved onto the spot where cube1 was before the touch.
        Assert.Equal(cube1, Position("Crane"));
        Assert.False(Get("Crane").GetComponent<RCCCarControllerV2>().enabled);
        Run("click Crane OnClickFirst", "wait 0.1");
        Assert.False(Shown("firstAnimationBtn"));
        // At 3 s after OnClickFirst the wall is down on its kinematic body, and the crane can
        // drive again.
        Run("wait 2.9");
        Assert.True(Shown("CranWal1") && Get("CranWal1").GetComponent<Rigidbody>().isKinematic);
        Assert.False(Shown("wal") || Shown("mainCamera") || Get("Crane").GetComponent<Rigidbody>().isKinematic);
        Assert.True(Get("Crane").GetComponent<RCCCarControllerV2>().enabled);

        Run("touch Crane cube2", "click Crane OnClickSec", "wait 0.1");
        Assert.True(Shown("cube3") && Shown("destinWal") && Shown("wal1"));
        Assert.False(Shown("SecAnimationBtn") || Shown("CranWal1"));

        Run("touch Crane cube3", "click Crane OnClickFirst", "wait 3");
        Assert.True(Shown("cube4") && Shown("CranWal2"));
        Assert.False(Shown("wal1"));

        Run("touch Crane cube4", "click Crane OnClickSec", "wait 0.1");
        Assert.True(Shown("destinWal1"));
        Assert.False(Shown("CranWal2") || Shown("WinDialog"));
        // The win comes 2 s after OnClickSec (0.1 s plus 1.9 s), with an ad, a stopped clock and
        // level 2 opened.
        string output = Run("wait 1.9");
        Assert.True(Shown("WinDialog"));
        Assert.Contains("Interstitial shown", output);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("OpenLevels"));
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(3, 3)]
    public void Touching_cube5_wins_stage_1_and_unlocks_only_from_the_furthest_level(int open, int after)
    {
        Run("click MainMenu OnClickLevel", "pref OpenLevels " + open, "click LevelController GamePlay 1", "touch Crane cube5");
        Assert.True(Shown("WinDialog"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(after, PlayerPrefs.GetInt("OpenLevels"));
    }

    [Fact]
    public void Each_hit_shows_a_DeadImg_and_the_fifth_loses()
    {
        StartLevel(1);
        // Each of the first four fence hits shows only the next DeadImg; the fifth also shows the
        // lose dialog and stops time.
        for (int hit = 1; hit <= 4; hit++)
        {
            Run("touch Crane fenceeHome");
            Assert.True(Shown("DeadImg" + hit));
            Assert.False(Shown("DeadImg" + (hit + 1)));
        }
        Assert.False(Shown("LoseDialog"));
        Run("touch Crane fenceeHome");
        Assert.True(Shown("DeadImg5") && Shown("LoseDialog"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Truck_picks_up_the_container_and_delivers_it()
    {
        StartLevel(1);
        Run("touch Truck COntainer");
        Assert.Null(Get("COntainer").GetComponent<Rigidbody>());
        Assert.False(Get("COntainer").GetComponent<MeshCollider>().enabled);
        Assert.Contains("Interstitial shown", Run("touch Truck FinalDestination"));
        Assert.True(Shown("WinDialog"));
        Assert.False(Get("Truck").GetComponent<RCCCarControllerV2>().enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("OpenLevels"));
    }

    [Fact]
    public void Roof_crane_turns_then_wins()
    {
        StartLevel(4);
        Run("click CraneRoof OnClickRoof", "wait 0.2");
        Assert.False(Shown("roofBtn"));
        // The rotations are checked at 0.2 s and 0.4 s after the click, the second to three
        // decimal places.
        Assert.Equal(20, Get("CraneRoof").transform.rotation.eulerAngles.y);
        Run("wait 0.2");
        Assert.Equal(95.6, Get("CraneRoof").transform.rotation.eulerAngles.y, 3);
        Run("wait 2");
        // The win dialog must not appear by 2.4 s after the click, but must appear by 2.5 s.
        Assert.False(Shown("WinDialog"));
        Run("wait 0.1");
        Assert.True(Shown("WinDialog"));
        Assert.Equal(2, PlayerPrefs.GetInt("OpenLevels"));
    }

    [Fact]
    public void Arrow_points_at_the_cube_chosen_by_Select()
    {
        StartLevel(2);
        target arrow = Get("Arrow").GetComponent<target>();
        Run("wait 0.04");
        Assert.Same(Get("cube1").transform, arrow.targeet);
        Run("pref Select 2", "wait 0.04");
        Assert.Same(Get("cube3").transform, arrow.targeet);
        // Checked to one decimal; the yaw comes from Transform.LookAt, as the angle of the x and z
        // offset towards cube3.
        Assert.Equal(41.1, arrow.transform.rotation.eulerAngles.y, 1);
        // An out-of-range Select leaves the arrow on its previous target.
        Run("pref Select 7", "wait 0.04");
        Assert.Same(Get("cube3").transform, arrow.targeet);
    }
}

/// <summary>
/// The interstitial the main menu shows and purchases made from it.
/// </summary>
public class AdTests : Play
{
    [Fact]
    public void Menu_shows_an_ad_after_a_second_then_the_controller_is_not_ready()
    {
        // 0.98 s is 49 frames and no ad has shown; the 50th frame, at 1 s, shows it.
        Assert.DoesNotContain("Interstitial shown", Run("wait 0.98"));
        Assert.Contains("Interstitial shown", Run("wait 0.02"));
        Assert.Contains("not ready", Run("click \"Ad Controller\" ShowInterstitial"));
    }

    [Theory]
    [InlineData(null, null)]
    [InlineData("android.test.purchased", "Purchase Succeeded! Credit user here.")]
    [InlineData("other.sku", null)]
    public void Only_the_test_sku_bought_from_an_ad_is_finished(string bought, string message)
    {
        // Marked before the one-second ad so that Show offers this sku to the handler.
        AdStore.MarkBought(bought);
        Run("wait 1");
        Assert.Equal(message, GoogleMobileAdsDemoScript.OutputMessage);
        // Finished holds the sku only when the handler accepted the purchase and called
        // FinishPurchase.
        Assert.Equal(message == null ? null : bought, AdStore.Finished);
    }
}
