/*
 * Drives a plane picker. Next and Previous buttons step index through 1 to 5. CheckIndex snaps the
 * chosen plane to actualPos and then tweens it to a front spot, while the other four tween to a
 * shared spot off to the side. CheckLockForPlane shows lockGui when PlayerPrefs marks that plane
 * as locked. That lock, together with index being above zero, gates both the select button and a
 * raycast tap on a plane tagged PlaneSel. Either action stores index as F16No, and a tap also
 * sends PlaneClick to the Menu object.
 */
using UnityEngine;

public class PlaneSelection : MonoBehaviour
{
    public GUITexture lockGui;
    /// <summary>
    /// Tint a pressed button returns to when the mouse button is released.
    /// </summary>
    Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    Color clickColor = new Color(0.15f, 0.15f, 0.15f, 0.416f);
    /// <summary>
    /// Each newly chosen plane is first placed here, so every tween into view starts from the same
    /// point.
    /// </summary>
    Vector3 actualPos = new Vector3(-21548.31f, 4480.59f, 0f);
    GameObject menuM;
    public GUITexture nextGui;
    public GUITexture preGui;
    public GUITexture selectBtnGui;
    public GUITexture loadingGui;
    /// <summary>
    /// Last button pressed, so the mouse-up check in ButtonEvent knows which tint to restore.
    /// </summary>
    GUITexture currentClickBtn;
    /// <summary>
    /// Starts at 0, which has no case in CheckIndex, so no plane moves until Next or SwitchCam1
    /// sets it. Taps on a plane and the select button are also ignored while it is 0.
    /// </summary>
    int index;
    float buildTexPageWidth = 1280;
    float buildTexPageHeight = 800;
    public GameObject plane1;
    public GameObject plane2;
    public GameObject plane3;
    public GameObject plane4;
    public GameObject plane5;

    void Start()
    {
        lockGui.gameObject.SetActive(false);
        // Raises a stored Level of 0 or below to 1.
        if (PlayerPrefs.GetInt("Level") < 1)
        {
            PlayerPrefs.SetInt("Level",1);
        }
        menuM = GameObject.Find("Menu");
        // index is still 0 here, so this call matches no case and leaves the planes where the
        // scene placed them.
        CheckIndex();
        GuiTextureSizer(lockGui, 120, 120);
    }

    void Update()
    {
        ButtonEvent();
        // ButtonEvent runs first, so a Next press in this frame changes index before
        // CheckSelection reads it.
        CheckSelection();
    }
    void ButtonEvent()
    {
        if (nextGui)
        {
            if (nextGui.GetScreenRect().Contains(Input.mousePosition))
            {
                if (Input.GetMouseButtonDown(0))
                {                    
                    // The tint is set on every press, even when index is already 5 and Next
                    // changes nothing.
                    nextGui.color = clickColor;
                    currentClickBtn = nextGui;
                    // The first Next press moves index from 0 to 1. At 5, further presses are
                    // ignored, so Next on its own keeps index within 1–5.
                    if (index < 5)
                    {
                        index++;
                        CheckIndex();
                        Debug.Log("Next");
                    }
                }
            }
        }
        if (preGui)
        {
            if (preGui.GetScreenRect().Contains(Input.mousePosition))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    preGui.color = clickColor;
                    currentClickBtn = preGui;
                    // Stops at 1, so Previous never brings index back to 0; only SwitchCam0 does
                    // that.
                    if (index > 1)
                    {
                        index--;
                        Debug.Log("Pre");
                        CheckIndex();
                    }
                }
            }
        }
        if (selectBtnGui)
        {
            if (selectBtnGui.GetScreenRect().Contains(Input.mousePosition))
            {
                // The same lock and index rule as a tap on the shown plane.
                if (Input.GetMouseButtonDown(0) && !lockGui.gameObject.activeInHierarchy && index > 0)
                {
                    // Shows the loading graphic and saves the choice. Unlike a tap on the plane
                    // itself, no message goes to the Menu object.
                    loadingGui.gameObject.SetActive(true);
                    selectBtnGui.color = clickColor;
                    currentClickBtn = selectBtnGui;
                    PlayerPrefs.SetInt("F16No", index);
                    Debug.Log("F16No" + index);
                }
            }
        }
        // Releasing anywhere on screen restores the last pressed button's tint, so a press that
        // slides off its button still gets reset.
        if (Input.GetMouseButtonUp(0))
        {
            if (currentClickBtn != null)
            {
                currentClickBtn.color = defaultColor;
            }
        }
    }
    /// <summary>
    /// Shows plane 1, the same result as pressing Next from 0.
    /// </summary>
    void SwitchCam1()
    {
        index = 1;
        CheckIndex();
    }
    /// <summary>
    /// Sets index to 0, which CheckIndex ignores, so the planes stay where they are and both
    /// selection paths refuse taps.
    /// </summary>
    void SwitchCam0()
    {
        index = 0;
        CheckIndex();
    }
    /// <summary>
    /// Each case checks the lock for its plane, snaps that plane to actualPos and then queues
    /// tweens for all five planes. The chosen plane goes to x 176.2591 with a slightly different y
    /// per plane; the rest go to 9226.516, 3856.541. Every tween waits 0.6 s and then takes 1 s.
    /// For example, Next from 2 to 3 puts plane3 at actualPos and tweens it in while plane2 tweens
    /// away.
    /// </summary>
    void CheckIndex()
    {
        switch (index)
        {
            case 1:
                CheckLockForPlane(1);
                plane1.transform.position = actualPos;
                iTween.MoveTo(plane1, iTween.Hash(
                        "x", 176.2591f,
                        "y", 3330.421f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane2, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane5, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane3, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane4, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                // Enables the chosen plane after its tweens are queued; the other planes keep
                // whatever active state they already had.
                plane1.SetActive(true);
                break;
            case 2:
                CheckLockForPlane(2);
                plane2.transform.position = actualPos;
                iTween.MoveTo(plane1, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane2, iTween.Hash(
                        "x", 176.2591f,
                        "y", 3330.421f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane3, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane5, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane4, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                plane2.SetActive(true);
                break;
            case 3:
                CheckLockForPlane(3);                
                plane3.transform.position = actualPos;
                iTween.MoveTo(plane1, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane2, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane3, iTween.Hash(
                        "x", 176.2591f,
                        "y", 3276.214f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane4, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane5, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                plane3.SetActive(true);
                break;
            case 4:
                CheckLockForPlane(4);
                plane4.transform.position = actualPos;
                iTween.MoveTo(plane2, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane1, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane3, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane4, iTween.Hash(
                        "x", 176.2591f,
                        "y", 3321.171f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane5, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                plane4.SetActive(true);
                break;
            case 5:
                CheckLockForPlane(5);
                plane5.transform.position = actualPos;
                iTween.MoveTo(plane2, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane3, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane4, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane5, iTween.Hash(
                        "x", 176.2591f,
                        "y", 3306.653f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                iTween.MoveTo(plane1, iTween.Hash(
                        "x", 9226.516f,
                        "y", 3856.541f,
                        "z", -1821.407,
                        "time", 1,
                        "delay", .6));
                plane5.SetActive(true);
                break;
            // Index 0, or any value outside 1–5, leaves the planes and the lock display unchanged.
            default:
                break;
        }
    }
    /// <summary>
    /// Reads the string stored under isPlaneLock plus the plane number. Only the exact text "True"
    /// shows the lock, so a missing key or any other text counts as unlocked.
    /// </summary>
    void CheckLockForPlane(int val)
    {
        Debug.Log(PlayerPrefs.GetString("isPlaneLock"+val.ToString()));
        if (PlayerPrefs.GetString("isPlaneLock"+val.ToString()) == "True")
        {
            lockGui.gameObject.SetActive(true);
        }
        else
        {
            lockGui.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Casts a ray from the mouse through the main camera, up to 1000 units, every frame. It acts
    /// only on the frame the mouse button goes down over a PlaneSel object.
    /// </summary>
    void CheckSelection()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000))
        {
            if (hit.transform.tag == "PlaneSel" && Input.GetMouseButtonDown(0))
            {
                // Same guard as the select button: a visible lock or index 0 blocks the choice.
                if (!lockGui.gameObject.activeInHierarchy && index > 0)
                {
                    PlayerPrefs.SetInt("F16No", index);
                    Debug.Log(index);
                    // F16No is saved before the Menu object cached in Start receives PlaneClick,
                    // so a receiver of that message can read the new value.
                    menuM.SendMessage("PlaneClick");
                }
            }
        }
    }
    /// <summary>
    /// Hides all five planes at once.
    /// </summary>
    void DisableAllPlane()
    {
        plane1.SetActive(false);
        plane2.SetActive(false);
        plane3.SetActive(false);
        plane4.SetActive(false);
        plane5.SetActive(false);
        
    }

    /// <summary>
    /// The integer sizes are divided by float fields, so each ratio keeps its fraction. With
    /// lockGui at 120 on a 1920×1200 screen, the result is 1920·120/1280 = 180 wide and
    /// 1200·120/800 = 180 high.
    /// </summary>
    void GuiTextureSizer(GUITexture guitextureName, int textureWidth, int textureHeight)
    {
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
