/*
 * Shows a level-complete screen made of GUITextures, then a results page. Start sizes each texture
 * against a 1280x800 design page, parks most of them off-screen, writes the next unlock flags to
 * PlayerPrefs, and slides the first page in with iTween. Update polls the mouse over each button
 * every frame. The play button on the first page slides that page out and, 0.8 s later, slides the
 * results page in. The shared hideGui flag keeps OnGUI from drawing the time and score labels
 * until that second page is called.
 */
using UnityEngine;

public class GameWin : MonoBehaviour {
    public GUITexture leadBoardGui, achGui, playSMGui, moreGameGui, shareGameGui, glassSetgui, boardSetGui, darkBGTexture, titleLC,
                      missionSucGui, congGui, shareAtMGui, playAtMGui, resultGui;
    public GUISkin gskin;
    /// <summary>
    /// Defaults to false, but TweenLCPage sets it in Start, so labels stay hidden until ShowGuiText
    /// clears it.
    /// </summary>
    bool hideGui;

    /// <summary>
    /// Viewport positions for the GUITexture transforms, where x and y from 0 to 1 span the screen
    /// and z sets draw order. Values such as -1 or 1.5 put an element off-screen, where the tweens
    /// later pick it up.
    /// </summary>
    Vector3 leadBoardGuiPos = new Vector3(0.82f, -1, 2),
            achGuiPos = new Vector3(0.1f, -1, 2),
            moreSMGuiPos = new Vector3(0, -1, 2),
            moreGamePos = new Vector3(0.6f, -1, 2),
            sharGamePos = new Vector3(0.325f, -1, 2),
            playSmGuiPos = new Vector3(0.45f, 1, 4),
            titlePos = new Vector3(-1, 0.8f, 2),
            resultPos = new Vector3(1.5f, 0.635f, 5),
            congraGuiPos = new Vector3(-1.5f, 0.8f, 5),
            missionSucPos = new Vector3(1.5f, 0.5f, 5),
            shareAtPos = new Vector3(-1.5f, 0.31f, 3),
            playAtPos = new Vector3(1.5f, 0.31f, 4),
            boardSetGuiPos = new Vector3(0.245f, 0.25f, 1.6f);

    /// <summary>
    /// Design resolution that the pixel sizes passed to GuiTextureSizer refer to.
    /// </summary>
    float buildTexPageWidth = 1280, buildTexPageHeight = 800;

    /// <summary>
    /// Layout must come before the tweens so each element starts from its parked position.
    /// </summary>
    void Start() {
        SetLCTextures();
        TweenLCPage();
    }

    void Update() {
        ButtonEvent();
    }

    /// <summary>
    /// Each button is tested on its own, so a click inside overlapping rects fires every matching
    /// branch. Both GetScreenRect and Input.mousePosition use pixels from the bottom-left corner.
    /// </summary>
    void ButtonEvent() {
        if (playAtMGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {
                // The results tween is delayed so this page's slide-out can run first.
                DeTweenLCPage();
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                Invoke("TweenResults", 0.8f);

            }


        if (playSMGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {

                int level = PlayerPrefs.GetInt("Level");
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                // Returns to the Menu scene only when the stored Level is between 1 and 9;
                // otherwise the click just plays the sound.
                if (level > 0 && level < 10) {
                    level++;
                    Application.LoadLevel("Menu");
                }
            }

        if (leadBoardGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                Debug.Log("At Leadboard");
            }
        if (achGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                Debug.Log("At Ach");
            }
        if (moreGameGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                Debug.Log("More Game");
                Application.OpenURL("market://search?q=pub:Placeholder Studio");
            }

        if (shareAtMGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                Debug.Log("fb share");
                Application.OpenURL("market://search?q=pub:Placeholder Studio");
            }

        if (shareGameGui.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0)) {
                AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                Debug.Log("fb share");
            }
    }

    /// <summary>
    /// The sizes are set first, then the positions. The timed calls and the unlock run once when
    /// the screen opens.
    /// </summary>
    void SetLCTextures() {
        ControlFontSize(gskin);
        GuiTextureSizer(missionSucGui, 556f, 42.4f);
        GuiTextureSizer(congGui, 665f, 57f);
        GuiTextureSizer(resultGui, 280.8f, 51.3f);
        GuiTextureSizer(playAtMGui, 69f, 69f);
        GuiTextureSizer(shareAtMGui, 69f, 69f);
        GuiTextureSizer(leadBoardGui, 69f, 69f);
        GuiTextureSizer(achGui, 69f, 69f);
        GuiTextureSizer(moreGameGui, 69f, 69f);
        GuiTextureSizer(shareGameGui, 69f, 69f);
        GuiTextureSizer(playSMGui, 100, 100);
        GuiTextureSizer(boardSetGui, 646, 394);
        GuiTextureSizer(glassSetgui, 646, 394);
        GuiTextureSizer(titleLC, 328.8f, 54.000004f);



        titleLC.transform.position = titlePos;
        resultGui.transform.position = resultPos;
        playAtMGui.transform.position = playAtPos;
        shareAtMGui.transform.position = shareAtPos;
        congGui.transform.position = congraGuiPos;
        missionSucGui.transform.position = missionSucPos;
        // With its transform at the origin and an inset equal to the screen size, the dark
        // background covers the whole screen.
        darkBGTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
        darkBGTexture.transform.position = Vector3.zero;
        boardSetGui.transform.position = boardSetGuiPos;
        leadBoardGui.transform.position = leadBoardGuiPos;
        achGui.transform.position = achGuiPos;
        moreGameGui.transform.position = moreGamePos;
        shareGameGui.transform.position = sharGamePos;
        playSMGui.transform.position = playSmGuiPos;
        Invoke("LevelComAd", 1.7f);
        Invoke("acchivement", 1f);
        // here unlock next region
        UnlockRegion();
    }

    /// <summary>
    /// Marks the next region open by level number. For example, Level 2 writes "false" under
    /// "isRegionLock3".
    /// </summary>
    void UnlockRegion() {

        int nextRegion = PlayerPrefs.GetInt("Level") + 1;
        PlayerPrefs.SetString("isRegionLock" + nextRegion, "false");
        // LevelsUnlocked grows by one only when it equals the current Level. For example, Level 3
        // with 3 stored becomes 4.
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == PlayerPrefs.GetInt("Level")) {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + 1);
        }
    }

    void LevelComAd() {
        print(" add in Level complete");
    }

    void acchivement() {

    }

    void ShowGuiText() {
        hideGui = false;
    }

    /// <summary>
    /// Slides the congratulation panels and the two first-page buttons in from x -1.5 or 1.5 and
    /// fades the boards to full alpha. Every tween waits 0.6 s and lasts 1 s.
    /// </summary>
    void TweenLCPage() {
        hideGui = true;
        iTween.MoveTo(congGui.gameObject, iTween.Hash("x", 0.24f, "time", 1, "delay", 0.6));
        iTween.MoveTo(missionSucGui.gameObject, iTween.Hash("x", 0.3f, "time", 1, "delay", 0.6));
        iTween.MoveTo(shareAtMGui.gameObject, iTween.Hash("x", .29f, "time", 1, "delay", 0.6));
        iTween.MoveTo(playAtMGui.gameObject, iTween.Hash("x", 0.655f, "time", 1, "delay", 0.6));

        iTween.FadeTo(boardSetGui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));
        iTween.FadeTo(glassSetgui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));
    }


    /// <summary>
    /// Sends the congratulation panels back off to the sides, brings the result header and title
    /// in, and lifts the bottom buttons from y -1 and the play button from y 1. It also fades the
    /// boards back in after DeTweenLCPage faded them out.
    /// </summary>
    void TweenResults() {


        iTween.MoveTo(congGui.gameObject, iTween.Hash("x", -1.5, "time", 1, "delay", 0.6));
        iTween.MoveTo(resultGui.gameObject, iTween.Hash("x", 0.28f, "time", 1, "delay", 0.6));
        iTween.MoveTo(missionSucGui.gameObject, iTween.Hash("x", 1.5, "time", 1, "delay", 0.6));
        iTween.MoveTo(titleLC.gameObject, iTween.Hash("x", 0.365f, "time", 1, "delay", 0.6));

        iTween.MoveTo(leadBoardGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(achGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(moreGameGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(shareGameGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(playSMGui.gameObject, iTween.Hash("y", 0.22f, "time", 1, "delay", 0.6));

        iTween.FadeTo(boardSetGui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));
        iTween.FadeTo(glassSetgui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));

        // At 0.35 s the labels appear before the 0.6 s tween delay ends, so they show over the
        // still-arriving panels.
        Invoke("ShowGuiText", 0.35f);
    }

    /// <summary>
    /// Only the first-page buttons and the boards leave. The congratulation panels are moved later
    /// by TweenResults.
    /// </summary>
    void DeTweenLCPage() {
        iTween.MoveTo(shareAtMGui.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0.6));
        iTween.MoveTo(playAtMGui.gameObject, iTween.Hash("x", 1.5f, "time", 1, "delay", 0.6));
        iTween.FadeTo(boardSetGui.gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.6));
        iTween.FadeTo(glassSetgui.gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.6));

    }

    /// <summary>
    /// Rects are fractions of the screen. At 1280x800 the TIME label starts at (396.8, 320). Values
    /// are read from PlayerPrefs on every GUI event.
    /// </summary>
    void OnGUI() {
        if (!hideGui) {
            GUI.skin = gskin;
            GUI.Label(new Rect(0.31f * Screen.width, 0.4f * Screen.height, 0.3f * Screen.width, 0.1f * Screen.height), "TIME");
            GUI.Label(new Rect(0.31f * Screen.width, 0.47f * Screen.height, 0.3f * Screen.width, 0.16f * Screen.height), "SCORE");
            GUI.Label(new Rect(0.31f * Screen.width, 0.55f * Screen.height, 0.3f * Screen.width, 0.16f * Screen.height), "TOTAL SCORE");
            GUI.Label(new Rect(0.545f * Screen.width, 0.40f * Screen.height, 0.3f * Screen.width, 0.16f * Screen.height), ": " + PlayerPrefs.GetString("Time"));
            GUI.Label(new Rect(0.545f * Screen.width, 0.47f * Screen.height, 0.3f * Screen.width, 0.16f * Screen.height), ": " + PlayerPrefs.GetInt("Score"));
            GUI.Label(new Rect(0.545f * Screen.width, 0.55f * Screen.height, 0.3f * Screen.width, 0.16f * Screen.height), ": " + PlayerPrefs.GetInt("TotalScore"));
        }
    }

    //GUI control
    void ControlFontSize(GUISkin skin) {
        // Integer division, so at 1280 px wide the size is 36.
        skin.label.fontSize = Screen.width / 35;
    }

     void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight) {
        // Scales a design-size texture by screen over design size on each axis. For example, 69x69
        // on 1920x1080 gives 103.5 by 93.15, so shapes stretch when the screen ratio is not 16:10.
        guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

    /// <summary>
    /// Same scaling as GuiTextureSizer, with a pixel offset for the inset's corner.
    /// </summary>
    void GuiTextureSizerWithPixels(float valx, float valy, GUITexture guitextureName, float textureWidth, float textureHeight) {
        guitextureName.pixelInset = new Rect(valx, valy, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
