using UnityEngine;

public static class Helper {

    /// <summary>
    /// Clamps a Euler angle to a specified min and max angle
    /// </summary>
    /// <param name="angle">The Euler angle</param>
    /// <param name="min">The miniumum angle</param>
    /// <param name="max">The maximum angle</param>
    /// <returns></returns>
    public static float ClampAngle (float angle, float min, float max)
    {
        // Wraps the angle into the range -360..360 before clamping. For example, 370 becomes 10
        // and -725 becomes -5.
        do {
            if (angle < -360f)
                angle += 360f;
            if (angle > 360f)
                angle -= 360f;
        } while (angle < -360f || angle > 360f);

        return Mathf.Clamp (angle, min, max);

    }

    public struct ClipPlanePoints {

        public Vector3 Upperleft;

        public Vector3 UpperRight;

        public Vector3 LowerLeft;

        public Vector3 LowerRight;

    }

    /// <summary>
    /// Gives the near-plane corners as if the main camera stood at pos, using its orientation. With
    /// near 0.3, fov 60 and aspect 1.6, the half height is about 0.173 and the half width about
    /// 0.277.
    /// </summary>
    public static ClipPlanePoints ClipPlaneAtNear (Vector3 pos)
    {
        var clipPlanePoints = new ClipPlanePoints ();

        if (Camera.mainCamera == null) // The clip plane coordinates are in world space so return the points at their world origin
            return clipPlanePoints;

        var transform = Camera.mainCamera.transform;
        var halfFOV = (Camera.mainCamera.fieldOfView / 2) * Mathf.Deg2Rad;
        var aspect = Camera.mainCamera.aspect;
        var distance = Camera.mainCamera.nearClipPlane;
        var height = distance * Mathf.Tan (halfFOV);
        var width = height * aspect;

        clipPlanePoints.LowerRight = pos + transform.right * width;
        clipPlanePoints.LowerRight -= transform.up * height;
        clipPlanePoints.LowerRight += transform.forward * distance;

        clipPlanePoints.LowerLeft = pos - transform.right * width;
        clipPlanePoints.LowerLeft -= transform.up * height;
        clipPlanePoints.LowerLeft += transform.forward * distance;

        clipPlanePoints.UpperRight = pos + transform.right * width;
        clipPlanePoints.UpperRight += transform.up * height;
        clipPlanePoints.UpperRight += transform.forward * distance;

        clipPlanePoints.Upperleft = pos - transform.right * width;
        clipPlanePoints.Upperleft += transform.up * height;
        clipPlanePoints.Upperleft += transform.forward * distance;

        return clipPlanePoints;

    }

}
