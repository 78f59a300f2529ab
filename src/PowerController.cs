/*
 * Raises userPressPower on the AeroplaneController of the same GameObject: by 1.2 once at start,
 * by 1.2 on each MaxPower button press, and by 1.03 each frame that a touch lies over the MaxPower
 * texture.
 */
using UnityEngine;

public class PowerController : MonoBehaviour {

    // Power Screen Buttons
    GUITexture maxPowerGui;
    GUITexture mixPowerGui;
    public GameObject lightobj;
    float maxPowerPlane;
    private GameObject jetCamera;

    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;

    #region Base Methods

    private void Start() {

        if (PlayerPrefs.GetString("Light") == "On")
        {
            lightobj.SetActive(true);
        }

        lightobj.SetActive(true);

        // Scales the controller's power in place and keeps the result in maxPowerPlane, so 30
        // becomes 36 in both.
        maxPowerPlane = GetComponent<AeroplaneController>().userPressPower = GetComponent<AeroplaneController>().userPressPower * 1.2f;
        maxPowerGui = GameObject.Find("MaxPower").guiTexture;
        GuiTextureSizer(maxPowerGui, 120, 120);

        maxPowerGui.transform.position = new Vector3(0.2f, 0.2f, 1.0f);

        mixPowerGui = GameObject.Find("AirBrake").guiTexture;

        jetCamera = GameObject.FindWithTag("JetCamera");
    }

    private void Update() {

        if (CrossPlatformInput.GetButtonDown("MaxPower")) {
            Debug.Log("Increasing");
            GetComponent<AeroplaneController> ().userPressPower = GetComponent<AeroplaneController> ().userPressPower * 1.2f;
            Debug.Log ("Speed Increaser");
        }

        for (int i = 0; i < Input.touchCount; ++i) {

            Touch touch = Input.GetTouch(i);

            // The rise stops only when power is above 45, so 45 can still reach 46.35. Each touch
            // inside the rect multiplies again in the same frame.
            if (maxPowerGui.GetScreenRect().Contains(touch.position) && GetComponent<AeroplaneController>().userPressPower <= 45) {
                Debug.Log("Increasing");
                GetComponent<AeroplaneController>().userPressPower = GetComponent<AeroplaneController>().userPressPower * 1.03f;
                Debug.Log("Speed Increaser");
            }
        }
    }

    #endregion

    #region Helper Methods

    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight) {
        // Sizes the texture relative to a 1280x800 layout, so 120 becomes 180 pixels wide on a
        // 1920-wide screen.
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

    #endregion

}
