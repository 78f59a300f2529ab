// Stand-in for the native alert dialog plug-in, a device service that is not rebuilt: it keeps
// the game's visit counters and records which alert was shown.
using UnityEngine;

public static class NativeAlertExample
{
    public static int noadsshowtimes;
    public static int gunsshowtimes;
    public static int levelshowtimes;

    public static void noadsShowAlert() { Engine.Record("alert", "noadsShowAlert"); }

    public static void ShowAlert() { Engine.Record("alert", "ShowAlert"); }

    public static void ShowAlert1() { Engine.Record("alert", "ShowAlert1"); }

    internal static void Reset() { noadsshowtimes = gunsshowtimes = levelshowtimes = 0; }
}
