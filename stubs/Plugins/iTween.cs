// Stand-in for the iTween tweening plug-in: MoveTo and FadeTo. While a tween runs it is a
// component on its object; it waits "delay" seconds, then moves the position (or the GUITexture
// colour's alpha) from where it is then to the target over "time" seconds, on scaled time. A later
// tween of the same kind on the same object takes over from the earlier one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    bool fade, running, stopped;
    Hashtable args;
    float delay, duration, elapsed, fromAlpha;
    Vector3 from;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, false, args); }

    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, true, args); }

    static void Launch(GameObject target, bool fade, Hashtable args)
    {
        foreach (iTween earlier in target.GetComponents<iTween>())
            if (earlier.fade == fade)
            {
                earlier.stopped = true;
                Destroy(earlier);
            }
        iTween tween = target.AddComponent<iTween>();
        tween.fade = fade;
        tween.args = args;
        tween.delay = Number(args, "delay", 0);
        tween.duration = Number(args, "time", 1);
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!running)
        {
            running = true;
            from = transform.position;
            fromAlpha = guiTexture != null ? guiTexture.color.a : 0;
        }
        float t = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
        if (fade)
        {
            if (guiTexture != null)
            {
                Color c = guiTexture.color;
                c.a = fromAlpha + (Number(args, "alpha", fromAlpha) - fromAlpha) * t;
                guiTexture.color = c;
            }
        }
        else
        {
            var to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
            transform.position = Vector3.Lerp(from, to, t);
        }
        if (t >= 1)
        {
            stopped = true;
            Destroy(this);
        }
    }
}
