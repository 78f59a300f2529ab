// The host's scene kit: makes objects the way the editor holds them. Positions of GUI textures are
// in viewport units and sizes in pixels; a texture with no place of its own goes to the next free
// cell of a grid on screen.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Kit
{
    static int cell;

    internal static void NewScene() { cell = 0; }

    public static GameObject Make(string name, Transform parent = null, string tag = null, bool active = true)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null)
        {
            go.transform.parent = parent;
            go.transform.localPosition = Vector3.zero;
        }
        go.SetActive(active);
        return go;
    }

    /// <summary>A GUI texture with a blank placeholder texture named after it, unless a texture name is given.</summary>
    public static GUITexture Texture(string name, Transform parent, float x, float y, float width = 64, float height = 64, string texture = null)
    {
        GameObject go = Make(name, parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        var gui = go.AddComponent<GUITexture>();
        gui.texture = new Texture2D { name = texture ?? name };
        gui.pixelInset = new Rect(0, 0, width, height);
        return gui;
    }

    /// <summary>A GUI texture in the next free cell of the grid: 8 columns, 6 rows.</summary>
    public static GUITexture Texture(string name, Transform parent)
    {
        int k = cell++;
        return Texture(name, parent, 0.03f + k % 8 * 0.12f, 0.04f + k / 8 % 6 * 0.16f);
    }

    /// <summary>An inactive GUI texture that only holds a texture for a script to copy.</summary>
    public static GUITexture Holder(string name, Transform parent, string texture)
    {
        GUITexture gui = Texture(name, parent, -2, -2, 64, 64, texture);
        gui.gameObject.SetActive(false);
        return gui;
    }

    public static GUIText Text(string name, Transform parent, float x = 0.5f, float y = 0.5f)
    {
        GameObject go = Make(name, parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go.AddComponent<GUIText>();
    }

    /// <summary>An object with a box collider of that size.</summary>
    public static GameObject Solid(string name, Transform parent, Vector3 position, float size, string tag = null)
    {
        GameObject go = Make(name, parent, tag);
        go.transform.position = position;
        go.AddComponent<Collider>().size = Vector3.one * size;
        return go;
    }

    public static void Alpha(float alpha, params GUITexture[] textures)
    {
        foreach (GUITexture gui in textures)
        {
            Color c = gui.color;
            c.a = alpha;
            gui.color = c;
        }
    }

    /// <summary>
    /// Fills each public field the scene left unset: a GUI texture, GUI text or game object is a new
    /// object named after the field under parent; a skin, texture or material is a placeholder; a
    /// component is the one on the script's own object, added when missing.
    /// </summary>
    public static T Fill<T>(T script, Transform parent) where T : Component
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (!typeof(Object).IsAssignableFrom(type) || (Object)field.GetValue(script) != null) continue;
            object value = null;
            if (type == typeof(GUITexture)) value = Texture(field.Name, parent);
            else if (type == typeof(GUIText)) value = Text(field.Name, parent);
            else if (type == typeof(GameObject)) value = Make(field.Name, parent);
            else if (type == typeof(GUISkin)) value = new GUISkin { name = field.Name };
            else if (typeof(UnityEngine.Texture).IsAssignableFrom(type)) value = new Texture2D { name = field.Name };
            else if (type == typeof(Material)) value = new Material { name = field.Name };
            else if (typeof(Component).IsAssignableFrom(type))
                value = script.gameObject.GetComponent(type) ?? script.gameObject.AddComponent(type);
            field.SetValue(script, value);
        }
        return script;
    }
}
