/*
 * Feeds a named virtual input axis from an on-screen vertical slider. OnGUI draws the slider and
 * writes vSliderValue. Update eases the axis toward −0.2, 0 or 0.2 depending on whether that value
 * is below, at or above the centre value of 2. Releasing the mouse snaps the slider back to 2.
 * OnEnable fetches or creates the axis and OnDisable removes it.
 */
using UnityEngine;

public class RollerSliderCont : MonoBehaviour
{
    private float pitch;

    public string axisName = "Horizontal";

    public GUITexture movingSlider;
    public GUIText tocuhPosition;
    public float axisValue = 10f;
    public float responseSpeed = 100;
    public float returnToCentreSpeed = 50;

    private AxisTouchButton pairedWith;
    private Rect rect;
    private CrossPlatformInput.VirtualAxis axis;
    private bool pressedThisFrame;
    private float axisCentre;

    void OnEnable()
    {
        axis = CrossPlatformInput.VirtualAxisReference(axisName) ?? new CrossPlatformInput.VirtualAxis(axisName);
        rect = GetComponent<GUIElement>().GetScreenRect();
        FindPairedButton();
    }


    void FindPairedButton()
    {
        AxisTouchButton[] otherAxisButtons = FindObjectsOfType(typeof(AxisTouchButton)) as AxisTouchButton[];

        if (otherAxisButtons != null)
        {
            for (int i = 0; i < otherAxisButtons.Length; i++)
            {
                if (otherAxisButtons[i].axisName == axisName && otherAxisButtons[i] != this)
                {
                    pairedWith = otherAxisButtons[i];
                    // If several buttons share the axis name, the last one found wins. With
                    // axisValue 10 and a partner of −10, the centre would be 0.
                    axisCentre = (axisValue + otherAxisButtons[i].axisValue) / 2f;
                }
            }
        }
    }


    void OnDisable()
    {
        axis.Remove();
    }
    public float vSliderValue = 0.0f;
    public GUISkin gskin;

    void Start()
    {
        vSliderValue = 2.0f;
    }

    void Update()
    {
        if (vSliderValue == 2)
        {
            // Each frame the axis moves by responseSpeed × deltaTime, which is 100 × 0.016 = 1.6
            // at 60 fps. That is more than 0.2, so the axis reaches its target in one frame.
            axis.Update(Mathf.MoveTowards(axis.GetValue, 0, responseSpeed * Time.deltaTime));
        }
        if (vSliderValue > 2)
        {
            axis.Update(Mathf.MoveTowards(axis.GetValue, 0.2f, responseSpeed * Time.deltaTime));
        }
        if (vSliderValue < 2)
        {
            axis.Update(Mathf.MoveTowards(axis.GetValue, -0.2f, responseSpeed * Time.deltaTime));
        }
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch touch = Input.GetTouch(i);
            if (movingSlider.GetScreenRect().Contains(touch.position))
            {
                // Raises the slider graphic above this object by 0.12 of the touch's screen y, so
                // a touch at y 500 lifts it by 60 units.
                movingSlider.transform.position = new Vector3(
                                    this.transform.position.x,
                                    this.transform.position.y + touch.position.y * 0.12f,
                                    this.transform.position.z);
                tocuhPosition.text = touch.position.ToString();
            }
        }


    }

    void OnGUI()
    {
        GUI.skin = gskin;
        // The top end of the slider is 4 and the bottom is 0, so dragging up raises the value and
        // pushes the axis target toward 0.2.
        vSliderValue = GUI.VerticalSlider(new Rect(
                                Screen.width * 0.05f,
                                Screen.height / 2.5f, 100.0f, Screen.height / 3),
                                vSliderValue, 4.0f, 0.0f);
        if (Input.GetMouseButtonUp(0))
        {
            vSliderValue = 2.0f;
        }
    }
}
