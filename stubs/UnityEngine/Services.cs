// Stand-in for the Unity engine's services (UnityEngine): stored preferences, resources, scene
// loading, links, the log and audio. Nothing plays and no link opens: each call is recorded in
// Engine.Log.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A real store for the run: an unset int reads 0 and an unset string "".</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return store.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value) { store[key] = value; }

        public static string GetString(string key)
        {
            object value;
            return store.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value) { store[key] = value; }

        public static void DeleteAll() { store.Clear(); }
    }

    public static class Resources
    {
        /// <summary>The asset the host registered under that name, else null.</summary>
        public static Object Load(string path) { return Engine.LoadAsset(path); }
    }

    public static class Application
    {
        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }

        public static void LoadLevelAsync(string name) { Engine.RequestLoad(name); }

        public static void OpenURL(string url) { Engine.Record("url", url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Record("log", message == null ? "Null" : message.ToString()); }

        public static void LogError(object message) { Engine.Record("error", message == null ? "Null" : message.ToString()); }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Engine.Record("sound", clip == null ? "Null" : clip.name);
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
