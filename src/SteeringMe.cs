/*
 * Draws a touch steering wheel with immediate-mode GUI and turns its angle into a virtual axis
 * value. A touch that begins inside the wheel's rectangle grabs it by finger ID. While held,
 * Update turns the wheel by the change in that finger's angle around the centre, clamped to ±80
 * degrees. Once released, the wheel spins back toward 0. wheelAngle is static, so every instance
 * and every GetAngle caller share one value.
 */
using UnityEngine;

public class SteeringMe : MonoBehaviour
{
    public Texture2D wheelTexture;

    public static float wheelAngle;
    public float wheelSize = 300f;
    public Vector2 deltaPivot = Vector2.zero;

    private bool wheelBeingHeld;
    float maximumAngle = 80f;
    float wheelFreeSpeed = 220f;//speed at which the wheel will turn back to centre
    /// <summary>
    /// In GUI coordinates, with y counting down from the top of the screen.
    /// </summary>
    private Rect wheelPosition; //resting position of the wheel
    private Vector2 wheelCenter; // the center of the wheel
    private float wheelTempAngle;//the good old wheelhelper's angle for use in this script

    private int touchId = -1; //the wheelHelper finger's ID
    private Vector2 touchPosition;

    float buildTexPageWidth = 1280;
    float buildTexPageHeight = 800;
    void Start()
    {
        wheelBeingHeld = false;
        wheelPosition = new Rect(Screen.width / 1.45f, Screen.height / 1.4f, Screen.width / 4.25f, Screen.width / 7f);
        // Converted to touch coordinates, where y counts up from the bottom, by subtracting the
        // rectangle's middle from Screen.height.
        wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
        wheelAngle = 0;
    }

    public float GetAngle()
    {
        return wheelAngle;
    }

    void Update()
    {
        Input.multiTouchEnabled = true;
        if (wheelBeingHeld)
        {
            // Find the wheelHelpers finger...
            foreach (Touch touch in Input.touches)
            {
                // Only the grabbing finger moves the wheel. When that finger lifts or its touch is
                // cancelled, the wheel is freed and the object named AirPlane1 gets ReverseTorque.
                if (touch.fingerId == touchId)
                {
                    touchPosition = touch.position;
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        wheelBeingHeld = false;
                        GameObject.Find("AirPlane1").SendMessage("ReverseTorque");

                    }
                }
            }

            // Vector2.Angle has no sign, so the side of the centre decides the direction. A finger
            // moving from straight up to 30 degrees right of up gives 30 − 0, so wheelAngle drops
            // by 30 to −30.
            float angle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);//angle between the wheelhelper's finger, wheelCenter and a fixed upwards point
            // Within 20 pixels of the centre the wheel does not turn, but wheelTempAngle still
            // follows the finger.
            if (Vector2.Distance(touchPosition, wheelCenter) > 20)
            {
                if (touchPosition.x > wheelCenter.x)
                {
                    wheelAngle -= (angle - wheelTempAngle);
                }
                else
                {
                    wheelAngle += (angle - wheelTempAngle);
                }
            }

            if (wheelAngle > maximumAngle)
            {
                wheelAngle = maximumAngle;
            }
            else if (wheelAngle < -maximumAngle)
            {
                wheelAngle = -maximumAngle;
            }

            wheelTempAngle = angle;
        }
        else
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {

                    if (wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                    {
                        wheelBeingHeld = true;
                        wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
                        touchId = touch.fingerId;
                    }
                }
            }
            if (!Mathf.Approximately(0, wheelAngle))
            {
                // At 220 degrees per second and a 0.02 s frame, the wheel returns 4.4 degrees. A
                // remaining angle smaller than that snaps to 0, and the return statement skips the
                // axis update for that frame.
                float deltaAngle = wheelFreeSpeed * Time.deltaTime;//angle wheel will turn this frame
                if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0; //cease spinning
                    return;
                }
                else if (wheelAngle > 0)
                {
                    wheelAngle -= deltaAngle;
                }
                else
                {
                    wheelAngle += deltaAngle;
                }
            }

        }
        if (wheelAngle != 0) //if the wheel has moved
        {
            // Runs only while wheelAngle is non-zero. The axis eases toward −wheelAngle/250 at 3
            // units per second, so −80 degrees targets 0.32 and +80 targets −0.32.
            axis.Update(Mathf.MoveTowards(axis.GetValue, -wheelAngle / 250, responseSpeed * Time.deltaTime));
        }
    }
    void OnGUI()
    {
        Matrix4x4 backupMatrix = GUI.matrix;
        // The rotation goes into GUI.matrix, which is restored after drawing so that later GUI is
        // not rotated.
        GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
        GUI.DrawTexture(wheelPosition, wheelTexture);
        GUI.matrix = backupMatrix;
    }
    public float responseSpeed = 3;
    public float returnToCentreSpeed = 3;
    public string axisName = "Horizontal";
    public float axisValue = 1f;



    private SteeringMe pairedWith;
    private Rect rect;
    private CrossPlatformInput.VirtualAxis axis;
    private bool pressedThisFrame;
    private float axisCentre;

    void OnEnable()
    {
        axis = CrossPlatformInput.VirtualAxisReference(axisName) ?? new CrossPlatformInput.VirtualAxis(axisName);
        FindPairedButton();
    }


    void FindPairedButton()
    {
        SteeringMe[] otherAxisButtons = FindObjectsOfType(typeof(SteeringMe)) as SteeringMe[];

        if (otherAxisButtons != null)
        {
            for (int i = 0; i < otherAxisButtons.Length; i++)
            {
                if (otherAxisButtons[i].axisName == axisName && otherAxisButtons[i] != this)
                {
                    pairedWith = otherAxisButtons[i];
                    axisCentre = (axisValue + otherAxisButtons[i].axisValue) / 2f;
                }
            }
        }
    }


    void OnDisable()
    {
        axis.Remove();
    }
    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
