using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a reset engine with the host's scenes registered.</summary>
public abstract class Play
{
    protected Play()
    {
        Scenes.RegisterAll();
        Engine.Reset();
    }

    /// <summary>Builds the scene and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    protected static void Click(string name)
    {
        Vector2 at = Scenes.Centre(name);
        Engine.Click(at.x, at.y);
    }

    protected static GameObject Obj(string name)
    {
        return Engine.SceneObjects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).First();
    }

    protected static GUITexture Gui(string name) { return Obj(name).guiTexture; }

    protected static Vector3 At(string name) { return Obj(name).transform.position; }

    protected static bool Logged(string line) { return Engine.Log.Contains(line); }

    protected static int Count(string line) { return Engine.Log.Count(l => l == line); }

    protected static void Near(float expected, float actual, float tolerance = 0.01f)
    {
        Assert.InRange(actual, expected - tolerance, expected + tolerance);
    }
}
