/*
 * Runs the pause popup. Start scales its GUITextures from sizes laid out for a 1280×800 screen,
 * and each frame ButtonEvent tests the mouse position against each button's screen rectangle. Home
 * and Retry set time back to normal and load another scene. Close restores time and sound, moves
 * this popup to pauseObjPos and asks the GameManager found in Start to hide it. Each button is
 * tested separately, so a click where rectangles overlap fires every one of them.
 */
using UnityEngine;

public class PauseHandler : MonoBehaviour
{
    public GUITexture homeGui;
    public GUITexture retryGui;
    public GUITexture moreGameGui;
    public GUITexture BoxGui;
    public GUITexture panelPause;
    public GUITexture pauseTitle;
    public GUITexture closeGui;
    public GUITexture BoardGui;
    public GUITexture GlassGui;
    GameObject GameM;
    float buildTexPageWidth = 1280;
    float buildTexPageHeight = 800;
    Vector3 pauseObjPos = new Vector3(-5f, 0f, 0f);
    // Use this for initialization
    void Start()
    {
        GameM = GameObject.Find("GameManager");
        GuiTextureSizer(BoardGui, 646f, 394f);
        GuiTextureSizer(GlassGui, 646f, 394f);
        GuiTextureSizer(pauseTitle, 209.3f, 42.9f);
        GuiTextureSizer(homeGui, 93f, 93f);
        GuiTextureSizer(moreGameGui, 93f, 93f);
        GuiTextureSizer(retryGui, 93f, 93f);
        GuiTextureSizer(closeGui, 93f, 93f);
    }
    // Update is called once per frame
    void Update()
    {
        ButtonEvent();
    }
    void ButtonEvent()
    {
        if (homeGui.GetScreenRect().Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Time.timeScale is global and stays set across a scene load, so it goes back to 1
                // before the Menu scene loads.
                Time.timeScale = 1;
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Click"),
                                     GameObject.FindWithTag("MainCamera").transform.position);
                Debug.Log("Home");
                Application.LoadLevel("Menu");
                EnableSound();
            }
        }
        if (retryGui.GetScreenRect().Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Click"),
                                     GameObject.FindWithTag("MainCamera").transform.position);
                Application.LoadLevel("Loading");
                Debug.Log("Retry");
                EnableSound();
                Time.timeScale = 1;
            }
        }
        if (moreGameGui.GetScreenRect().Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {
                Debug.Log("MG");
                // Opens a store search link; time scale and sound are left as they are.
                Application.OpenURL("market://search?q=pub:Placeholder Publisher");
            }
        }
        if (closeGui.GetScreenRect().Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Click"),
                                   GameObject.FindWithTag("MainCamera").transform.position);
                Time.timeScale = 1;
                EnableSound();
                Debug.Log("Close");
                // Close stays in the same scene, so the popup itself is shifted to pauseObjPos
                // before the GameManager is told to hide it.
                this.transform.position = pauseObjPos;
                GameM.SendMessage("HidePopUp");
            }
        }
    }
    /// <summary>
    /// Restores full volume only when the Sound preference is exactly "On"; otherwise the current
    /// volume is left unchanged.
    /// </summary>
    void EnableSound()
    {
        if (PlayerPrefs.GetString("Sound") == "On")
        {
            AudioListener.volume = 1;
        }
    }

    /// <summary>
    /// Scales a design size to the real screen. On 1920×1080, a 93×93 button becomes 1920·93/1280 =
    /// 139.5 wide and 1080·93/800 = 125.55 high, with its inset origin at 0,0.
    /// </summary>
    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
