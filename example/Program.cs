// The start: a console host that does the engine's part and no more. It builds the scene named on
// the command line (Menu when none), runs frames on the engine stand-in and reads commands, one a
// line, from standard input until "quit" or the end of the input. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Print's memory between calls: last holds the line most recently written and repeats counts
    /// identical lines held back since then. Flush clears both.
    /// </summary>
    static string last;
    static int repeats;

    /// <summary>
    /// Run's case labels for physics events list exactly these four keys, so this lookup always
    /// finds an entry.
    /// </summary>
    static readonly Dictionary<string, Action<GameObject, GameObject>> PhysicsEvents = new Dictionary<string, Action<GameObject, GameObject>>
    {
        { "trigger", Engine.Trigger }, { "stay", Engine.Stay }, { "exit", Engine.Exit }, { "collide", Engine.Collide },
    };

    public static int Main(string[] args)
    {
        // Order matters: scenes are registered before LoadScene looks one up by name, and Print is
        // subscribed before the first scene is built and run for a frame.
        Scenes.RegisterAll();
        Engine.Recorded += Print;
        Engine.Reset();
        // With no argument the Menu scene starts; any other first argument has to be one of the
        // names given in Scenes.RegisterAll.
        Engine.LoadScene(args.Length > 0 ? args[0] : "Menu");
        Engine.Frame();
        // Ends any repeat run left by loading and the first frame, so its count prints before the
        // first command is read.
        Flush();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
            // gaps, so "click   playAtMGui" yields two words. Blank lines and words starting with
            // # are skipped.
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            if (words[0] == "quit") break;
            // Only format, argument and index failures are caught; for example "drag 1 2" reads
            // w[3] and prints "? " with the message. Any other exception ends the program.
            try
            {
                Run(words);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + e.Message);
            }
            // Runs after every command, failed or not, so one command's repeat count is printed
            // before the next command's output.
            Flush();
        }
        return 0;
    }

    /// <summary>Prints each recorded line as it comes; a line repeated frame after frame is counted, not printed again.</summary>
    static void Print(string line)
    {
        // A line equal to the one just printed is only counted: A, A, A, B prints A, "(2 more
        // times)", then B.
        if (line == last)
        {
            repeats++;
            return;
        }
        // Writes out any pending count for the previous run before the new line.
        Flush();
        Console.WriteLine(line);
        last = line;
    }

    static void Flush()
    {
        if (repeats > 0) Console.WriteLine("  (" + repeats + " more times)");
        repeats = 0;
        // Clearing last makes the first line after a flush print even when it equals the line
        // before it.
        last = null;
    }

    /// <summary>
    /// Invariant culture, so "0.5" means one half on any machine locale.
    /// </summary>
    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static GameObject Named(string name)
    {
        // Among objects sharing a name an active one wins. OrderBy is stable, so ties keep scene
        // order.
        GameObject go = Engine.SceneObjects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
        if (go == null) throw new ArgumentException("no object named " + name);
        return go;
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "click":
                // One word is a texture name, clicked at its on-screen centre; two words are pixel
                // coordinates.
                Vector2 at = w.Length == 2 ? Scenes.Centre(w[1]) : new Vector2(Number(w[1]), Number(w[2]));
                Engine.Click(at.x, at.y);
                break;
            case "drag":
                // Press, then ten moves of a tenth each, each followed by a frame. "drag 0 0 100
                // 50" moves through (10,5), (20,10) and on to (100,50), then releases.
                float x1 = Number(w[1]), y1 = Number(w[2]), x2 = Number(w[3]), y2 = Number(w[4]);
                Engine.MouseDown(x1, y1);
                Engine.Frame();
                for (int i = 1; i <= 10; i++)
                {
                    Engine.MouseMove(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10);
                    Engine.Frame();
                }
                Engine.MouseUp();
                Engine.Frame();
                break;
            case "touch":
                // Groups of four words: finger id, x, y and a TouchPhase name in any case, such as
                // "began". An incomplete trailing group is ignored, and every touch goes into a
                // single frame.
                for (int i = 1; i + 3 < w.Length; i += 4)
                    Engine.Touch(int.Parse(w[i]), Number(w[i + 1]), Number(w[i + 2]), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[i + 3], true));
                Engine.Frame();
                break;
            case "axis":
                // axis, wait, pref and show make no Engine.Frame call here.
                Engine.SetAxis(w[1], Number(w[2]));
                break;
            case "button":
                Engine.PressButton(w[1]);
                Engine.Frame();
                break;
            case "wait":
                Engine.Wait(Number(w[1]));
                break;
            case "trigger":
            case "stay":
            case "exit":
            case "collide":
                PhysicsEvents[w[0]](Named(w[1]), Named(w[2]));
                Engine.Frame();
                break;
            case "pref":
                // Every word after the key is kept, so a value may contain spaces. "pref
                // LevelsUnlocked 3" stores the int 3, while "pref ResultType LevelFail" stores a
                // string.
                string value = string.Join(" ", w.Skip(2));
                int number;
                if (int.TryParse(value, out number)) PlayerPrefs.SetInt(w[1], number);
                else PlayerPrefs.SetString(w[1], value);
                break;
            case "load":
                Engine.LoadScene(w[1]);
                Engine.Frame();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("? unknown command " + w[0]);
                break;
        }
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.SceneName + ", time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + ", timeScale " + Time.timeScale
            + ", volume " + Decimal(AudioListener.volume));
        foreach (string label in Engine.Labels) Console.WriteLine("  label: " + label);
        // Only active objects are listed. Text with an empty string is skipped, a texture is
        // listed only while enabled, and objects with neither component go through Describe.
        foreach (GameObject go in Engine.SceneObjects.Where(g => g.activeInHierarchy))
        {
            if (go.guiText != null && go.guiText.text != "")
                Console.WriteLine("  text " + go.name + ": " + go.guiText.text.Replace("\n", " / "));
            GUITexture gui = go.guiTexture;
            if (gui != null && gui.enabled)
                Console.WriteLine("  texture " + go.name + " " + gui.GetScreenRect() + " " + (gui.texture == null ? "none" : gui.texture.name)
                    + " alpha " + gui.color.a.ToString("F2", CultureInfo.InvariantCulture));
            if (gui == null && go.guiText == null) Console.WriteLine("  object " + Describe(go));
        }
        foreach (var axis in Engine.VirtualAxes) Console.WriteLine("  axis " + axis.Key + " = " + Decimal(axis.Value));
        foreach (var offset in Engine.TextureOffsets) Console.WriteLine("  material " + offset.Key + " offset " + offset.Value);
        foreach (var pref in Engine.Prefs) Console.WriteLine("  pref " + pref.Key + " = " + pref.Value);
    }

    /// <summary>
    /// "0.##" drops trailing zeros and rounds to two places: 1 gives "1" and 0.456 gives "0.46".
    /// </summary>
    static string Decimal(float value) { return value.ToString("0.##", CultureInfo.InvariantCulture); }

    /// <summary>Name, world position and angles, then what a player could tell of the object.</summary>
    static string Describe(GameObject go)
    {
        string line = go.name + " at " + go.transform.position + " rotation " + go.transform.rotation.eulerAngles;
        if (go.rigidbody != null && go.rigidbody.isKinematic) line += " kinematic";
        // Type names of disabled behaviours, for example "off: F16RagdollContAi".
        string[] off = go.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToArray();
        if (off.Length > 0) line += " off: " + string.Join(", ", off);
        Camera camera = go.camera;
        // Orthographic cameras also report their size.
        if (camera != null) line += " fov " + Decimal(camera.fieldOfView) + (camera.isOrthoGraphic ? " size " + Decimal(camera.orthographicSize) : "");
        AeroplaneController plane = go.GetComponent<AeroplaneController>();
        if (plane != null) line += " power " + Decimal(plane.userPressPower);
        return line;
    }
}
