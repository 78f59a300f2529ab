// Stand-ins for the aircraft sample scripts (flight model, controls, audio, AI and camera): the
// game only switches them on and off and reads or raises the power, so they hold only that.
using UnityEngine;

public class AeroplaneController : MonoBehaviour
{
    public float userPressPower;
}

public class AeroplaneUserControl2Axis : MonoBehaviour { }

public class AeroplaneControlSurfaceAnimator : MonoBehaviour { }

public class AeroplaneAudio : MonoBehaviour { }

public class ObjectResetter : MonoBehaviour { }

public class LandingGear : MonoBehaviour { }

public class AeroplaneAIControl : MonoBehaviour { }

public class WaypointProgressTracker : MonoBehaviour { }

public class AutoCam : MonoBehaviour { }
