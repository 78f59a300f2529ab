/*
 * Zooms the attached camera with a two-finger pinch by comparing how far apart the fingers are now
 * with how far apart they were last frame.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour
{

    public float perspectiveZoomSpeed = 0.5f;
    public float orthoZoomSpeed = 0.5f;

    void Update()
    {
        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float currentMagnitude = (touchZero.position - touchOne.position).magnitude;

            // Fingers closing give a positive difference and zoom out. Going from 200 to 180
            // pixels apart gives a difference of 20, which adds 10 degrees of field of view at
            // speed 0.5; the result is then clamped to 30–65. Orthographic size only has a lower
            // limit of 0.1.
            float difference = prevMagnitude - currentMagnitude;

            if (camera.isOrthoGraphic)
            {
                camera.orthographicSize += difference * orthoZoomSpeed;
                camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
            }
            else
            {
                camera.fieldOfView += difference * perspectiveZoomSpeed;
                camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 30f, 65f);
            }
        }
    }
}
