/*
 * Checks the Loading, LevelResult and GameWin scenes: the spinner, the level-complete and
 * level-failed pages, and the game-win page. Tests seed Level, LevelsUnlocked, ResultType and
 * score prefs, then load a scene. They then read the region and plane locks and level count it
 * wrote, the ad, share and URL lines it logged, the result labels, and which scene each button
 * opens. Complete and ShowResults chain the setup: load the result scene, wait out its intro, then
 * press the button that brings up the labels.
 */
using UnityEngine;
using Xunit;

public class ResultTests : Play
{
    static void Complete(int level, int unlocked)
    {
        PlayerPrefs.SetString("ResultType", "LevelComplete");
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
        Load("LevelResult");
        // With Load's own frame, two frames run before the unlock writes are read.
        Engine.Frame();
    }

    static void ShowResults()
    {
        Engine.Wait(1.7f);
        // On the level-complete page playAtMGui brings up the result labels; on the failed page
        // the same button retries and loads the Loading scene.
        Click("playAtMGui");
        Engine.Wait(2.5f);
    }

    [Fact]
    public void L1_the_loading_spinner_turns_3_degrees_a_frame()
    {
        Load("Loading");
        // Load already ran one frame, so ten frames at 3 degrees give 30 degrees and forward.x =
        // sin 30° = 0.5.
        Engine.Frames(9);
        Near(0.5f, Obj("Spinner").transform.forward.x);
    }

    [Fact]
    public void R1_level_complete_unlocks_shows_results_and_goes_on()
    {
        PlayerPrefs.SetString("Time", "01:20");
        PlayerPrefs.SetInt("Score", 2000);
        PlayerPrefs.SetInt("TotalScore", 5000);
        // Completing level 3 with 3 unlocked opens region 4 and raises the count to 4. The labels
        // stay empty until the results are brought up.
        Complete(3, 3);
        Assert.Equal("false", PlayerPrefs.GetString("isRegionLock4"));
        Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Engine.Wait(2);
        Assert.True(Logged("ads: ShowAd LEVEL_FAIL"));
        Assert.Empty(Engine.Labels);
        ShowResults();
        Assert.Equal(new[] { "TIME", "SCORE", "TOTAL SCORE", ": 01:20", ": 2000", ": 5000" }, Engine.Labels);
        Click("shareGameGui");
        Assert.True(Logged("ads: Share"));
        Click("moreGameGui");
        Assert.True(Logged("url: market://search?q=pub:Placeholder Studio"));
        Click("playSMGui");
        // Next stores level 4 and loads Menu, which opens straight at the plane page with its
        // title at 0.87.
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Menu", Engine.SceneName);
        Engine.Wait(1.7f);
        Near(0.87f, At("pselTitile").y);

        Complete(4, 5);
        ShowResults();
        Click("homeGui");
        Assert.Equal("Menu", PlayerPrefs.GetString("ComeFrom"));
        Assert.Equal("Menu", Engine.SceneName);
    }

    [Fact]
    public void Next_level_at_level_10_stays_on_the_page()
    {
        // Level 10 has no next level, so the level stays at 10 and the scene does not change.
        Complete(10, 10);
        ShowResults();
        Click("playSMGui");
        Assert.Equal(10, PlayerPrefs.GetInt("Level"));
        Assert.Equal("LevelResult", Engine.SceneName);
    }

    [Theory]
    [InlineData(2, "isPlaneLock2")] [InlineData(4, "isPlaneLock3")] [InlineData(6, "isPlaneLock4")] [InlineData(8, "isPlaneLock5")]
    public void Levels_2_4_6_and_8_unlock_the_next_plane(int level, string key)
    {
        PlayerPrefs.SetString(key, "True");
        // Completing the level before leaves the plane lock as seeded. Completing the level itself
        // writes lowercase "false", unlike the "False" that the menu's purchase path writes.
        Complete(level - 1, 1);
        Assert.Equal("True", PlayerPrefs.GetString(key));
        Complete(level, 1);
        Assert.Equal("false", PlayerPrefs.GetString(key));
    }

    [Fact]
    public void Replaying_an_earlier_level_leaves_the_levels_unlocked_and_GameWin_raises_them_only_from_the_level()
    {
        // Replaying level 2 still opens region 3 but does not lower the higher count of 6.
        Complete(2, 6);
        Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Assert.Equal("false", PlayerPrefs.GetString("isRegionLock3"));
        PlayerPrefs.SetInt("Level", 2);
        // In the cases shown, GameWin raises the count only when it equals the level: 4 with level
        // 4 becomes 5, while 6 or 1 with level 2 stays as it was.
        Load("GameWin");
        Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        Load("GameWin");
        Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
    }

    [Fact]
    public void R2_level_failed_shows_the_reason_and_offers_share_menu_and_retry()
    {
        PlayerPrefs.SetString("ResultType", "LevelFail");
        // Attack 1 selects the crash reason text.
        PlayerPrefs.SetInt("Attack", 1);
        Load("LevelResult");
        Engine.Frame();
        Assert.True(Obj("LevelFailedPage").activeSelf);
        Assert.Equal("Crash ! ", Obj("reasonText").guiText.text);
        Click("shareAtMGui");
        Assert.True(Logged("ads: Share"));
        Engine.Wait(2);
        Assert.True(Logged("ads: ShowAd LEVEL_FAIL"));
        Assert.True(Logged("ads: HideGplus"));
        // On the failed page, moreGameGui returns to Menu and resets ResultType to none instead of
        // opening a link as it does on the results page.
        Click("moreGameGui");
        Assert.Equal("none", PlayerPrefs.GetString("ResultType"));
        Assert.Equal("Menu", Engine.SceneName);

        PlayerPrefs.SetString("ResultType", "LevelFail");
        Load("LevelResult");
        Engine.Frame();
        Click("playAtMGui");
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void R3_game_win_unlocks_shows_results_links_and_goes_on()
    {
        PlayerPrefs.SetInt("Level", 4);
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
        PlayerPrefs.SetString("Time", "00:50");
        Load("GameWin");
        Assert.Equal("false", PlayerPrefs.GetString("isRegionLock5"));
        Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        ShowResults();
        Assert.Contains(": 00:50", Engine.Labels);
        Assert.Contains("TOTAL SCORE", Engine.Labels);
        Click("moreGameGui");
        Assert.True(Logged("url: market://search?q=pub:Placeholder Studio"));
        Click("playSMGui");
        Assert.Equal("Menu", Engine.SceneName);

        // At level 10, next leaves the game-win scene in place.
        PlayerPrefs.SetInt("Level", 10);
        Load("GameWin");
        ShowResults();
        Click("playSMGui");
        Assert.Equal("GameWin", Engine.SceneName);
    }
}
