// Stand-in for the cross-platform input plug-in: named virtual axes that the on-screen controls
// drive, the button check (the engine Input's button of that name) and the axis touch button.
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput
{
    static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();

    public static VirtualAxis VirtualAxisReference(string name)
    {
        VirtualAxis axis;
        return axes.TryGetValue(name, out axis) ? axis : null;
    }

    public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }

    internal static void Reset() { axes.Clear(); }

    internal static IEnumerable<VirtualAxis> Axes { get { return axes.Values; } }

    public class VirtualAxis
    {
        float value;

        /// <summary>Registers the axis under its name.</summary>
        public VirtualAxis(string name)
        {
            this.name = name;
            axes[name] = this;
        }

        public string name { get; private set; }

        public float GetValue { get { return value; } }

        public void Update(float value) { this.value = value; }

        public void Remove()
        {
            VirtualAxis registered;
            if (axes.TryGetValue(name, out registered) && registered == this) axes.Remove(name);
        }
    }
}

public class AxisTouchButton : MonoBehaviour
{
    public string axisName = "Horizontal";
    public float axisValue = 1;
}
