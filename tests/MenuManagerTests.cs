/*
 * Drives the MenuManager scene with clicks, waits and a drag. It checks where each page ends up,
 * which textures and PlayerPrefs change, and which scene and page open next. Each test reloads the
 * scene on the reset engine that the base class provides and waits out the intro. After each page
 * change it waits 2.5 s so the tweens settle before any position is read.
 */
using UnityEngine;
using Xunit;

public class MenuManagerTests : Play
{
    static void OpenPlanePage()
    {
        Load("MenuManager");
        // The 1.7 s wait lets the intro finish before the first click lands, and the 2.5 s wait
        // lets the plane page finish tweening in.
        Engine.Wait(1.7f);
        Click("PlayGui");
        Engine.Wait(2.5f);
    }

    [Fact]
    public void MM1_play_settings_and_store_pages_tween_in_and_home()
    {
        OpenPlanePage();
        // A page that is shown sits at 0 or about 0.42 on its axis, and a hidden one sits at -1.5,
        // each within Near's default tolerance of 0.01.
        Near(0, At("selectP").y);
        Near(-1.5f, At("PlayGui").x);
        Click("backPSGui");
        Engine.Wait(2.5f);
        Near(0.42f, At("PlayGui").x);
        Near(-1.5f, At("selectP").y);
        Click("settingsGui");
        Engine.Wait(2.5f);
        Near(0.42f, At("settingTitle").x);
        Click("homeSettGui");
        Engine.Wait(2.5f);
        Near(-1.5f, At("settingTitle").x);
        Click("storeGui");
        Engine.Wait(2.5f);
        Near(0.44f, At("StoreTitle").x);
        Click("homeSTGui");
        Engine.Wait(2.5f);
        Near(-1.5f, At("StoreTitle").x);
        Near(0.42f, At("PlayGui").x);
    }

    [Fact]
    public void MM2_select_shows_continue_next_and_back_clear_it()
    {
        OpenPlanePage();
        // selectP toggles: the first click swaps its texture to selected and raises the continue
        // button, and nextGui or backGui undoes both.
        Click("selectP");
        Assert.Equal("selected", Gui("selectP").texture.name);
        Near(0, At("nextShowGui").y);
        Click("nextGui");
        Assert.Equal("select", Gui("selectP").texture.name);
        Near(-1.5f, At("nextShowGui").y);
        Click("selectP");
        Click("backGui");
        Near(-1.5f, At("nextShowGui").y);
        Click("selectP");
        Click("nextShowGui");
        Engine.Wait(2.5f);
        Near(0.35f, At("leveSelTitle").x);
        Assert.True(Obj("LevelStrip").GetComponent<LSTweenHandler>().enabled);
    }

    [Fact]
    public void MM3_control_buttons_store_the_scheme_and_the_sound_button_flips_sound()
    {
        Load("MenuManager");
        Engine.Wait(1.7f);
        Click("settingsGui");
        Engine.Wait(2.5f);
        Click("control1");
        Assert.Equal(1, PlayerPrefs.GetInt("ControlNo"));
        Click("control2");
        Assert.Equal(2, PlayerPrefs.GetInt("ControlNo"));
        Click("soundP");
        Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
        Assert.Equal("soundOff", Gui("soundP").texture.name);
        Assert.Equal(0, AudioListener.volume);
        Click("soundP");
        Assert.Equal("On", PlayerPrefs.GetString("Sound"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void MM4_a_level_box_shows_its_play_button_and_play_opens_the_loading_page()
    {
        OpenPlanePage();
        Click("selectP");
        Click("nextShowGui");
        Engine.Wait(2.5f);
        Click("levelBox0");
        // Only the tapped box lifts its play button, to 0.27 × 800 = 216 px for box 0, while box 1
        // stays at 2.27 × 800 = 1816 px.
        Near(0.27f * 800, Gui("playBtnBox0").pixelInset.y);
        Near(2.27f * 800, Gui("playBtnBox1").pixelInset.y);

        // A drag from x 0 to 640 over two frames slides the strip to x -0.85, which brings box 4
        // within reach.
        Engine.MouseDown(0, 150);
        Engine.Frame();
        Engine.MouseMove(640, 150);
        Engine.Frames(2);
        Engine.MouseUp();
        Engine.Frame();
        Near(-0.85f, At("LevelStrip").x);

        Click("levelBox4");
        Click("playBtnBox4");
        // Box index 4 stores level 5.
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Menu", Engine.SceneName);
        Assert.True(Obj("LoadingPage").activeSelf);
    }
}
