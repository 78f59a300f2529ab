/*
 * Exercises the Menu scene: first-start locking of planes and map regions, page tweens, the plane
 * picker and its showcase, the level map, store offers and billing requests, sound, links and the
 * alerts shown on every third visit. All state passes through PlayerPrefs and the engine log.
 * Tests therefore seed prefs before Load and afterwards read prefs, textures, positions and log
 * lines. The helpers OpenPlanePage and OpenMap chain clicks with 2 s waits, and each step relies
 * on the previous page having finished tweening.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    static void OpenPlanePage()
    {
        Load("Menu");
        // The 2 s waits let the main menu and then the plane page finish tweening before anything
        // is clicked or read.
        Engine.Wait(2);
        Click("playSMGui");
        Engine.Wait(2);
    }

    static void OpenMap()
    {
        OpenPlanePage();
        // plane1Gui is the big slot, which holds plane 1 and is unlocked from the start, so play
        // opens the map.
        Click("plane1Gui");
        Click("playforPlaneGui");
        Engine.Wait(2);
    }

    /// <summary>
    /// Reads a GUIText's text; the help popup reads empty whenever no map point is open.
    /// </summary>
    static string Text(string name) { return Obj(name).guiText.text; }

    [Fact]
    public void M1_first_start_locks_planes_and_regions_once_and_paints_the_map()
    {
        Load("Menu");
        // Plane locks are stored as "True"/"False" and region locks as "true"/"false". The
        // assertions compare exact strings, so the case must match.
        for (int i = 2; i <= 5; i++) Assert.Equal("True", PlayerPrefs.GetString("isPlaneLock" + i));
        for (int i = 2; i <= 11; i++) Assert.Equal("true", PlayerPrefs.GetString("isRegionLock" + i));
        Assert.Equal("false", PlayerPrefs.GetString("isRegionLock1"));
        Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Assert.Equal("regionUnlock", Gui("levelPoint1").texture.name);
        Assert.Equal("regionLock", Gui("levelPoint2").texture.name);

        // These edits are made after the first load and survive a reload, so the first-start pass
        // runs only once. The map repaints region 2 from the new value.
        PlayerPrefs.SetString("isRegionLock2", "false");
        PlayerPrefs.SetString("isPlaneLock3", "False");
        Load("Menu");
        Assert.Equal("False", PlayerPrefs.GetString("isPlaneLock3"));
        Assert.Equal("regionUnlock", Gui("levelPoint2").texture.name);
    }

    [Fact]
    public void M2_each_page_tweens_in_and_out()
    {
        Load("Menu");
        Engine.Wait(2);
        Near(0.02f, At("settSMGui").y);

        // Settings slides up to 0.02 while the main buttons drop to -1; each page has its own
        // shown and hidden coordinates along x or y.
        Click("settSMGui");
        Engine.Wait(2);
        Near(0.02f, At("soundP").y);
        Near(-1, At("settSMGui").y);
        Click("closeGui");
        Engine.Wait(2);
        Near(-1, At("soundP").y);
        Click("storeSMGui");
        Engine.Wait(2);
        Near(0.4f, At("storeTitle").x);
        Click("backStoreGui");
        Engine.Wait(2);
        Near(-1, At("storeTitle").x);
        Click("playSMGui");
        Engine.Wait(2);
        Near(0.87f, At("pselTitile").y);
        Click("backPSelGui");
        Engine.Wait(2);
        Near(1.5f, At("pselTitile").y);

        Click("playSMGui");
        Engine.Wait(2);
        Click("plane1Gui");
        Click("playforPlaneGui");
        Engine.Wait(2);
        Near(1, Gui("mapGui").color.a);
        Click("levelPoint1");
        Engine.Wait(1);
        Click("homeSl");
        Engine.Wait(2);
        Near(0, Gui("mapGui").color.a);
        // The board that was open goes with the map.
        Near(0, Gui("PlayGuiSL").color.a);
        // Closing the map also empties the help popup, and the main menu buttons return to 0.02.
        Assert.Equal("", Text("HelpPopupText"));
        Near(0.02f, At("settSMGui").y);
    }

    [Fact]
    public void A_second_click_within_0_4_s_is_ignored()
    {
        Load("Menu");
        Engine.Wait(2);
        // The store click lands inside the 0.4 s guard after the settings click. Only settings
        // opens, with its title at 0.51, and the store title stays hidden at -1.
        Click("settSMGui");
        Click("storeSMGui");
        Engine.Wait(2);
        Near(0.51f, At("settTitle").x);
        Near(-1, At("storeTitle").x);
    }

    [Fact]
    public void M3_a_small_plane_swaps_into_the_big_slot_and_play_stores_it()
    {
        // Seeded together with the unlocked plane 3 so that the load which follows keeps plane 3
        // unlocked instead of applying the first-start locks.
        PlayerPrefs.SetInt("OnTimeLockPlane", 1);
        PlayerPrefs.SetString("isPlaneLock3", "False");
        OpenPlanePage();
        // Tapping a small slot swaps textures with the big slot: plane 3 moves into plane1Gui and
        // plane 1 into plane3Gui. Play then stores the plane now in the big slot, 3.
        Click("plane3Gui");
        Assert.Equal("plane03", Gui("plane1Gui").texture.name);
        Assert.Equal("plane_01", Gui("plane3Gui").texture.name);
        Click("plane1Gui");
        Assert.True(Obj("playforPlaneGui").activeSelf);
        Assert.Equal("play", Gui("playforPlaneGui").texture.name);
        Click("playforPlaneGui");
        Assert.Equal(3, PlayerPrefs.GetInt("F16No"));
        Engine.Wait(2);
        Near(1, Gui("mapGui").color.a);
    }

    [Fact]
    public void A_locked_plane_shows_the_lock_and_opens_the_store()
    {
        OpenPlanePage();
        // Plane 2 is locked from the first start. Once it is swapped into the big slot, the play
        // button shows the lock, stores no plane (F16No stays 0) and opens the store instead.
        Click("plane2Gui");
        Click("plane1Gui");
        Assert.Equal("lock", Gui("playforPlaneGui").texture.name);
        Click("playforPlaneGui");
        Assert.Equal(0, PlayerPrefs.GetInt("F16No"));
        Engine.Wait(2.5f);
        Near(0.4f, At("storeTitle").x);
    }

    [Fact]
    public void M4_a_map_point_shows_its_task_and_play_loads_the_level()
    {
        OpenMap();
        // A map point stores its level at once and fills the help popup. The board fades in over 1
        // s, and close clears the text before the board fades out.
        Click("levelPoint1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Contains("Collect 3 RINGS", Text("HelpPopupText"));
        Engine.Wait(1);
        Near(1, Gui("PlayGuiSL").color.a);
        Click("closeGuiSL");
        Assert.Equal("", Text("HelpPopupText"));
        Engine.Wait(1);
        Near(0, Gui("PlayGuiSL").color.a);

        Click("levelPoint1");
        Engine.Wait(1);
        // Region 1 is open, so play switches to the Loading scene.
        Click("PlayGuiSL");
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void Play_on_a_locked_region_does_nothing()
    {
        OpenMap();
        // Region 2 is locked on first start: the point still stores level 2, but play logs no
        // scene load.
        Click("levelPoint2");
        Engine.Wait(1);
        Click("PlayGuiSL");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.False(Logged("load: Loading"));
    }

    [Fact]
    public void M5_purchase_buttons_ask_billing_for_their_skus_and_unpaid_changes_nothing()
    {
        Load("Menu");
        Engine.Wait(2);
        // noads on the main menu and buy1 in the store request the same SKU. buy2, buy3, the plane
        // page's unlock-all and the map's unlock-all follow in the order asserted below. Each
        // request is logged as unpaid and changes no lock or level count.
        Click("noads");
        Click("storeSMGui");
        Engine.Wait(2);
        Click("buy1");
        Click("buy2");
        Click("buy3");
        Click("backStoreGui");
        Engine.Wait(2);
        Click("playSMGui");
        Engine.Wait(2);
        Click("unlockallPlanes");
        Click("plane1Gui");
        Click("playforPlaneGui");
        Engine.Wait(2);
        Click("unlockalllvls");
        string[] asked = Engine.Log.Where(l => l.StartsWith("billing: ")).ToArray();
        Assert.Equal(new[] { "noads", "noads", "unlockplanes", "unlockplanesandlevels", "unlockplanes", "unlocklevels" }
            .Select(s => "billing: purchaseProduct " + s + ": unpaid"), asked);
        Assert.Equal("True", PlayerPrefs.GetString("isPlaneLock2"));
        Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
    }

    [Fact]
    public void The_store_hides_offers_already_owned()
    {
        // With planes 2 to 5 unlocked, the plane offer buy2 is hidden. buy3 stays until the level
        // count reaches 10, and buy1 stays visible in every case here.
        for (int i = 2; i <= 5; i++) PlayerPrefs.SetString("isPlaneLock" + i, "False");
        PlayerPrefs.SetInt("OnTimeLockPlane", 1);
        PlayerPrefs.SetInt("FirstTimeLR10", 1);
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 9);
        Load("Menu");
        Assert.True(Obj("buy1").activeSelf);
        Assert.False(Obj("buy2").activeSelf);
        Assert.True(Obj("buy3").activeSelf);
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
        Load("Menu");
        Assert.False(Obj("buy3").activeSelf);
    }

    [Fact]
    public void M6_the_sound_button_turns_sound_off_and_on()
    {
        Load("Menu");
        Engine.Wait(2);
        Click("settSMGui");
        Engine.Wait(2);
        Click("soundP");
        Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
        Assert.Equal("soundOff", Gui("soundP").texture.name);
        Assert.Equal(0, AudioListener.volume);
        Click("soundP");
        Assert.Equal("On", PlayerPrefs.GetString("Sound"));
        Assert.Equal("soundOn", Gui("soundP").texture.name);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void M7_links_open_the_market_and_every_third_start_shows_an_alert()
    {
        Load("Menu");
        Engine.Wait(2);
        // Rate us and more games each log a market URL rather than changing any page.
        Click("rateus");
        Assert.True(Logged("url: market://details?id=com.thegame.f14planes"));
        Click("playSMGui");
        Engine.Wait(2);
        Click("moreGamePSelGui");
        Assert.True(Logged("url: market://search?q=pub:The Game Company"));
        // This is the second load and shows no alert. The noads alert appears on the third load,
        // after which its static counter reads 0 again.
        Load("Menu");
        Assert.Equal(0, Count("alert: noadsShowAlert"));
        Load("Menu");
        Assert.Equal(1, Count("alert: noadsShowAlert"));
        Assert.Equal(0, NativeAlertExample.noadsshowtimes);
    }

    [Fact]
    public void Every_third_plane_page_and_map_visit_shows_its_alert()
    {
        // ComeFrom is set again on each pass because the menu rewrites it to Menu once it opens
        // the plane page directly. The first two visits log neither alert, and the third logs each
        // alert once.
        for (int visit = 1; visit <= 3; visit++)
        {
            Assert.Equal(0, Count("alert: ShowAlert"));
            Assert.Equal(0, Count("alert: ShowAlert1"));
            PlayerPrefs.SetString("ComeFrom", "Lcom");
            Load("Menu");
            Engine.Wait(2);
            Click("plane1Gui");
            Click("playforPlaneGui");
            Engine.Wait(0.5f);
        }
        Assert.Equal(1, Count("alert: ShowAlert"));
        Assert.Equal(1, Count("alert: ShowAlert1"));
    }

    [Fact]
    public void M8_back_from_a_level_the_plane_page_opens_at_once()
    {
        // Coming back from a level opens the plane page without the main-menu step: the plane
        // title is at 0.87 and the main buttons are at -1. ComeFrom is rewritten so that the next
        // load starts from the main menu.
        PlayerPrefs.SetString("ComeFrom", "Lcom");
        Load("Menu");
        Engine.Wait(1.7f);
        Near(0.87f, At("pselTitile").y);
        Near(-1, At("settSMGui").y);
        Assert.Equal("Menu", PlayerPrefs.GetString("ComeFrom"));
    }

    [Fact]
    public void M9_PageType_picks_the_page()
    {
        // PageType chooses which root is active: Loading, LC for level complete, and any other
        // value for the menu.
        PlayerPrefs.SetString("PageType", "Loading");
        Load("Menu");
        Assert.True(Obj("LoadingPage").activeSelf);
        Assert.False(Obj("Menu").activeSelf);
        PlayerPrefs.SetString("PageType", "LC");
        Load("Menu");
        Assert.True(Obj("LevelCompletePage").activeSelf);
        Assert.False(Obj("Menu").activeSelf);
        PlayerPrefs.SetString("PageType", "Other");
        Load("Menu");
        Assert.True(Obj("Menu").activeSelf);
        Assert.False(Obj("LoadingPage").activeSelf);
    }

    [Fact]
    public void M10_the_showcase_walks_the_planes_and_a_tap_on_an_unlocked_one_opens_the_map()
    {
        Load("Menu");
        // Each next or previous step brings the chosen plane to the same x and pushes the others
        // far off. Among the planes visited, the lock shows only for plane 2.
        Click("nextGui");
        Engine.Wait(1.7f);
        Near(176.2591f, At("Plane1").x);
        Assert.False(Obj("lockGui").activeSelf);
        Click("nextGui");
        Engine.Wait(1.7f);
        Near(176.2591f, At("Plane2").x);
        Near(9226.516f, At("Plane1").x);
        Assert.True(Obj("lockGui").activeSelf);
        Click("preGui");
        Engine.Wait(1.7f);
        Near(176.2591f, At("Plane1").x);
        Click("selectBtnGui");
        Assert.Equal(1, PlayerPrefs.GetInt("F16No"));
        Assert.True(Obj("loadingGui").activeSelf);

        // F16No is cleared so that the next read shows the screen tap stored it, not the select
        // button.
        PlayerPrefs.SetInt("F16No", 0);
        Engine.Click(640, 400);
        Assert.Equal(1, PlayerPrefs.GetInt("F16No"));
        Engine.Wait(2);
        Near(1, Gui("mapGui").color.a);
    }

    [Fact]
    public void A_tap_or_select_on_a_locked_or_unchosen_showcase_plane_selects_nothing()
    {
        Load("Menu");
        // No plane is chosen before the first next step, so select does nothing.
        Click("selectBtnGui");
        Assert.False(Obj("loadingGui").activeSelf);
        // Two steps reach plane 2, which is locked, so neither a tap nor select stores it or opens
        // the map.
        Click("nextGui");
        Click("nextGui");
        Engine.Wait(1.7f);
        Engine.Click(640, 400);
        Click("selectBtnGui");
        Assert.False(Obj("loadingGui").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("F16No"));
        Engine.Wait(2);
        Near(0, Gui("mapGui").color.a);
    }

    [Fact]
    public void M11_a_drag_of_more_than_20_px_turns_the_world_2_degrees_a_frame()
    {
        Load("Menu");
        // A 15 px drag stays under the 20 px threshold and turns nothing over 5 frames. At 30 px,
        // the next 10 frames turn 2 degrees each, 20 degrees in all, giving forward.x = -sin 20°.
        // The frame after release adds no turn.
        Engine.MouseDown(100, 100);
        Engine.Frame();
        Engine.MouseMove(115, 100);
        Engine.Frames(5);
        Near(0, Obj("RotateMe").transform.forward.x);
        Engine.MouseMove(130, 100);
        Engine.Frames(10);
        Engine.MouseUp();
        Engine.Frame();
        Near(-(float)System.Math.Sin(20 * Mathf.Deg2Rad), Obj("RotateMe").transform.forward.x);
    }

    [Fact]
    public void M12_a_completed_purchase_removes_ads_or_unlocks_the_planes()
    {
        Load("Menu");
        // Calls the purchase-complete path directly, skipping the store pages.
        GoogleIABManager.CompletePurchaseForTest("noads");
        Assert.True(Logged("ads: RemoveAds"));
        GoogleIABManager.CompletePurchaseForTest("unlockplanes");
        for (int i = 1; i <= 5; i++) Assert.Equal("False", PlayerPrefs.GetString("isPlaneLock" + i));
    }

    [Fact]
    public void Buying_all_levels_opens_regions_2_to_11_and_keeps_region_1_open()
    {
        Load("Menu");
        // unlocklevels opens regions 1 to 11 and sets the level count to 10 but leaves plane 2
        // locked; only unlockplanesandlevels also unlocks the planes.
        GoogleIABManager.CompletePurchaseForTest("unlocklevels");
        for (int i = 1; i <= 11; i++) Assert.Equal("false", PlayerPrefs.GetString("isRegionLock" + i));
        Assert.Equal(10, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Assert.Equal("True", PlayerPrefs.GetString("isPlaneLock2"));
        GoogleIABManager.CompletePurchaseForTest("unlockplanesandlevels");
        Assert.Equal("False", PlayerPrefs.GetString("isPlaneLock2"));
        // The map is painted at load, so a reload is needed before the new region textures show.
        Load("Menu");
        Assert.Equal("regionUnlock", Gui("levelPoint1").texture.name);
        Assert.Equal("regionUnlock", Gui("levelPoint10").texture.name);
    }
}
