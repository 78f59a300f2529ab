/*
 * Runs the level-complete screen. On start it records progress in PlayerPrefs: it unlocks the next
 * region, raises the LevelsUnlocked counter and unlocks a plane on some even levels. It then sizes
 * and places the GUITextures against a 1280x800 reference page and slides the first panel in with
 * iTween. Update checks mouse clicks against each texture's screen rect every frame. The first
 * panel's play button fades that panel out and later calls TweenResults, which brings in the
 * results panel and then lets OnGUI draw the time and score labels. Steps are chained by Invoke
 * with method names as strings, so renaming those methods silently breaks the sequence.
 */
using UnityEngine;

/// <summary>
/// level complete contains Gui and also unlock level functions
/// and has google ads integration and communication   
/// </summary>
public class LevelComplete : MonoBehaviour
{
    /// <summary>
    /// Textures assigned in the inspector; their transform x and y are viewport coordinates from 0
    /// to 1, and z sets which texture draws on top.
    /// </summary>
    public GUITexture homeGui,leadBoardGui,achGui,playSMGui,moreGameGui,shareGameGui,glassSetgui,boardSetGui,
                      darkBGTexture,titleLC,missionSucGui,congGui,shareAtMGui,playAtMGui,resultGui;
    public GUISkin gskin;

    /// <summary>
    /// Start positions; an x or y such as -1, 1.5 or -1.5 lies outside the viewport, so the texture
    /// begins off-screen and a later tween slides it in.
    /// </summary>
    Vector3 leadBoardGuiPos = new Vector3(0.82f, -1, 2); Vector3 achGuiPos = new Vector3(0.10f, -1, 2);
    Vector3 moreSMGuiPos = new Vector3(0f, -1, 2);       Vector3 moreGamePos=new Vector3(.6f,-1,2);
    Vector3 sharGamePos = new Vector3(.325f, -1, 2);    Vector3 playSmGuiPos = new Vector3(0.45f, 1, 4);
    Vector3 titlePos = new Vector3(-1, 0.82f, 2);       Vector3 resultPos = new Vector3(1.5f, 0.635f, 5);
    Vector3 congraGuiPos = new Vector3(-1.5f, 0.8f, 5); Vector3 missionSucPos = new Vector3(1.5f, 0.5f, 5);
    Vector3 shareAtPos = new Vector3(-1.5f, 0.31f, 3);  Vector3 playAtPos = new Vector3(1.5f, 0.37f, 3);
    Vector3 homeGuiPos = new Vector3(-1.5f, 0.32f, 3);  Vector3 boardSetGuiPos = new Vector3(0.245f, 0.25f, 1.6f);

    /// <summary>
    /// Reference page size. GuiTextureSizer scales pixel sizes given at this resolution to the
    /// current screen.
    /// </summary>
    private float buildTexPageWidth = 1280f;
    private float buildTexPageHeight = 800f;

    /// <summary>
    /// Starts false, but TweenLCPage sets it true during Start, so the OnGUI labels stay hidden
    /// until ShowGuiText runs.
    /// </summary>
    bool hideGui;

    void Start()
    {
   
        UnlockRegion();
        SetLCTextures();
        TweenLCPage();
    }

    void Update()
    {       
        ButtonEvent();
    }


  

    /// <summary>
    /// GetMouseButtonDown is true only on the frame of the press, so each button fires once per
    /// click; if rects overlap, every matching branch runs on that click.
    /// </summary>
    void ButtonEvent()
    {
        if (homeGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {
            AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            Application.LoadLevel("Menu");
            PlayerPrefs.SetString("ComeFrom", "Menu");
        }

        if (playAtMGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {
            DeTweenLCPage();
            AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            // TweenResults adds its own 0.6 s tween delay, so the results panel starts moving 1.4
            // s after the click, while the outgoing fades run from 0.6 s to 1.6 s.
            Invoke("TweenResults", 0.8f);
        }

        if (leadBoardGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {
        }

        if (achGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {
        }

        if (shareGameGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {
            Debug.Log("Share");
            DaldaLorAdsManager.Instance.Share();
        }

        if (shareAtMGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {

            Debug.Log("Share");
            DaldaLorAdsManager.Instance.Share();
        }

        if (moreGameGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {
            Debug.Log("mg");
            Application.OpenURL("market://search?q=pub:Placeholder Studio");
           
        }

        if (playSMGui.GetScreenRect().Contains(Input.mousePosition) && (Input.GetMouseButtonDown(0)))
        {

            int val = PlayerPrefs.GetInt("Level");
            AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);

            // Only levels 1 to 9 advance. For example, Level 9 becomes 10 and loads Menu, while
            // Level 10 or 0 only plays the click sound.
            if (val > 0 && val < 10)
            {                
                val++;
                PlayerPrefs.SetInt("Level", val);
                PlayerPrefs.SetString("ComeFrom", "Lcom");
                Application.LoadLevel("Menu");
                
            }
            
        }

    }

  

    /// <summary>
    /// The font size is set before any label draws. The textures are sized before their positions
    /// are set, and the ad and achievement calls are queued by name at 2 s and 1 s.
    /// </summary>
    void SetLCTextures()
    {
        ControlFontSize(gskin);

        //sets size of GUI Textures according to screen resolution
        UnlockPlanes();
        // Example on a 1920x1080 screen: a 69x69 button becomes 1920*69/1280 = 103.5 px wide and
        // 1080*69/800 = 93.15 px high, so the aspect follows the screen rather than the art.
        GuiTextureSizer(missionSucGui, 556, 42.4f);
        GuiTextureSizer(congGui, 665, 57);
        GuiTextureSizer(resultGui, 280.8f, 51.3f);

        GuiTextureSizer(playAtMGui, 69, 69);
        GuiTextureSizer(homeGui, 69f, 69f);
        GuiTextureSizer(shareAtMGui, 69f, 69f);

        GuiTextureSizer(leadBoardGui, 69f, 69f);
        GuiTextureSizer(achGui, 69f, 69f);
        GuiTextureSizer(moreGameGui, 69f, 69f);
        GuiTextureSizer(shareGameGui, 69f, 69f);
        GuiTextureSizer(playSMGui, 142f, 142f);       
        GuiTextureSizer(boardSetGui, 646f, 394f);
        GuiTextureSizer(glassSetgui, 646f, 394f);

        GuiTextureSizer(titleLC, 706f, 53);

        titleLC.transform.position = titlePos;
        resultGui.transform.position = resultPos;
        congGui.transform.position = congraGuiPos;
        missionSucGui.transform.position = missionSucPos;
        // Stretches the dark backdrop over the whole screen from the bottom-left corner.
        darkBGTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        darkBGTexture.transform.position = Vector3.zero;
        boardSetGui.transform.position = boardSetGuiPos;
        leadBoardGui.transform.position = leadBoardGuiPos;
        achGui.transform.position = achGuiPos;
        moreGameGui.transform.position = moreGamePos;
        shareGameGui.transform.position = sharGamePos;
        playSMGui.transform.position = playSmGuiPos;
        Invoke("LevelComAd", 2f);
        Invoke("acchivement", 1f);
    }

    /// <summary>
    /// Runs first in Start. Example: with Level 3 it sets isRegionLock4 to "false", and it raises
    /// LevelsUnlocked to 4 only if the stored value was 3 or less, so the counter never goes down.
    /// </summary>
    void UnlockRegion()// Unlock Regions
    {
        Debug.Log(PlayerPrefs.GetInt("Level"));
        Debug.Log(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        int index = PlayerPrefs.GetInt("Level") + 1;
        
        PlayerPrefs.SetString("isRegionLock" + index.ToString(), "false");
        if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, (PlayerPrefs.GetInt("Level") + 1));
        }
    }

     void UnlockPlanes()
     {
         // Only levels 2, 4, 6 and 8 unlock a plane, each mapping to plane level/2 + 1. For
         // example, Level 6 unlocks isPlaneLock4, and any other level changes nothing.
         switch(PlayerPrefs.GetInt("Level"))
         {
             case 2:
                 PlayerPrefs.SetString("isPlaneLock2", "false");
                 break;
             case 4:
                 PlayerPrefs.SetString("isPlaneLock3", "false");
                 break;
             case 6:
                 PlayerPrefs.SetString("isPlaneLock4", "false");
                 break;
             case 8:
                 PlayerPrefs.SetString("isPlaneLock5", "false");
                 break;
             default:                 
                 break;
         }
     }

    /// <summary>
    /// Reached only through the delayed Invoke from SetLCTextures.
    /// </summary>
    void LevelComAd()
    {
        print(" add in Level complete");
        DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
        DaldaLorAdsManager.Instance.HideGplus();

    }
    void acchivement()
    {
    }

    /// <summary>
    /// Moves only x, so each texture keeps the y set in SetLCTextures. Each tween waits 0.6 s and
    /// then takes 1 s.
    /// </summary>
    void TweenLCPage()
    {
        hideGui = true;
        
        iTween.MoveTo(congGui.gameObject, iTween.Hash("x", 0.24f, "time", 1, "delay", 0.6));
        iTween.MoveTo(missionSucGui.gameObject, iTween.Hash("x", 0.3f, "time", 1, "delay", 0.6));
        iTween.MoveTo(playAtMGui.gameObject, iTween.Hash("x", 0.465f, "time", 1, "delay", 0.6));

        iTween.FadeTo(boardSetGui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));
        iTween.FadeTo(glassSetgui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));
    
    }

    /// <summary>
    /// Sends the congratulation and mission textures back off-screen at x ±1.5, and raises the
    /// bottom row to y 0.02 from its start at y -1.
    /// </summary>
    void TweenResults()
    {
        iTween.MoveTo(congGui.gameObject, iTween.Hash("x", -1.5, "time", 1, "delay", 0.6));
        iTween.MoveTo(resultGui.gameObject, iTween.Hash("x", 0.28f, "time", 1, "delay", 0.6));
        iTween.MoveTo(homeGui.gameObject, iTween.Hash("x", 0.02f, "y", 0.87, "time", 1, "delay", 0.6));
        iTween.MoveTo(missionSucGui.gameObject, iTween.Hash("x", 1.5, "time", 1, "delay", 0.6));
        iTween.MoveTo(titleLC.gameObject, iTween.Hash("x", 0.23f, "time", 1, "delay", 0.6));

        iTween.MoveTo(leadBoardGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(achGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(moreGameGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(shareGameGui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.6));
        iTween.MoveTo(playSMGui.gameObject, iTween.Hash("y", 0.16f, "time", 1, "delay", 0.6));

        iTween.FadeTo(boardSetGui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));
        iTween.FadeTo(glassSetgui.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.6));

        // The labels appear at 0.35 s, before the 0.6 s tween delay ends, while the result
        // textures are still moving in.
        Invoke("ShowGuiText", 0.35f);

    }

    void ShowGuiText()
    {
        hideGui = false;
    }

    /// <summary>
    /// Clears the first panel by moving its buttons off-screen and fading the board and glass to 0;
    /// TweenResults later fades those same two back to 1.
    /// </summary>
    void DeTweenLCPage()
    {

        iTween.MoveTo(shareAtMGui.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0.6));
        iTween.MoveTo(playAtMGui.gameObject, iTween.Hash("x", 1.5f, "time", 1, "delay", 0.6));

        iTween.FadeTo(boardSetGui.gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.6));
        iTween.FadeTo(glassSetgui.gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.6));


    }

    /// <summary>
    /// OnGUI can run several times per frame. The rects are fractions of the screen, so the labels
    /// track the resolution. A missing key reads as an empty string for Time and 0 for Score and
    /// TotalScore.
    /// </summary>
    void OnGUI()
    {
        if (!hideGui)
        {
            GUI.skin = gskin;            

            GUI.Label(new Rect(Screen.width * 0.31f, Screen.height * 0.40f, Screen.width * 0.3f, Screen.height * 0.1f), "TIME");
            GUI.Label(new Rect(Screen.width * 0.31f, Screen.height * 0.47f, Screen.width * 0.3f, Screen.height * 0.16f), "SCORE");
            GUI.Label(new Rect(Screen.width * 0.31f, Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.16f), "TOTAL SCORE");

                GUI.Label(new Rect(Screen.width * 0.545f, Screen.height * 0.40f, Screen.width * 0.3f, Screen.height * 0.16f), ": " + PlayerPrefs.GetString("Time"));
            GUI.Label(new Rect(Screen.width * 0.545f, Screen.height * 0.47f, Screen.width * 0.3f, Screen.height * 0.16f), ": " + PlayerPrefs.GetInt("Score"));
            GUI.Label(new Rect(Screen.width * 0.545f, Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.16f), ": " + PlayerPrefs.GetInt("TotalScore"));
        }
    }



    void ControlFontSize(GUISkin skin)
    {
        // Integer division: a 1280-wide screen gives 36, and a 1920-wide screen gives 54.
        skin.label.fontSize = Screen.width / 35;
    }



    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // The inset starts at 0,0, so the texture's lower-left corner sits at its transform's
        // viewport position and the texture extends up and to the right.
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

    void GuiTextureSizerWithPixels(float valx, float valy, GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // The same scaling as GuiTextureSizer, but with a pixel offset for the corner.
        guitextureName.pixelInset = new Rect(valx, valy, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

}
