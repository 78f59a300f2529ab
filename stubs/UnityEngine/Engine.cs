// Stand-in for the Unity engine: the host side, for what Unity has no API for. It keeps the scene
// and the registered scenes and assets, runs frames (Start, Update, LateUpdate, OnGUI for each GUI
// event, due Invokes and coroutines, then the destroys), takes the host's input, raises physics
// events and keeps the log and the labels on screen; the host reads the virtual axes and texture
// offsets here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public long order;
        }

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<int, Vector2> fingers = new Dictionary<int, Vector2>();
        static readonly List<Material> offsetMaterials = new List<Material>();
        static readonly object[] none = new object[0];
        static string pendingScene;
        static int quiet;
        static long order;
        static double clock;

        /// <summary>Every recorded line: "log: …", "error: …", "load: …", "url: …", "billing: …", "ads: …", "alert: …", "sound: …".</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>The GUI labels drawn in the last repaint pass.</summary>
        public static readonly List<string> Labels = new List<string>();

        public static event Action<string> Recorded;

        public static string SceneName { get; private set; }

        public static IList<GameObject> SceneObjects { get { return scene.AsReadOnly(); } }

        public static IDictionary<string, object> Prefs { get { return PlayerPrefs.store; } }

        /// <summary>Each registered virtual axis of the cross-platform input, by name.</summary>
        public static IEnumerable<KeyValuePair<string, float>> VirtualAxes
        {
            get { return CrossPlatformInput.Axes.Select(a => new KeyValuePair<string, float>(a.name, a.GetValue)); }
        }

        /// <summary>Each texture offset that a script has set, by material name.</summary>
        public static IEnumerable<KeyValuePair<string, Vector2>> TextureOffsets
        {
            get { return offsetMaterials.SelectMany(m => m.offsets.Values.Select(v => new KeyValuePair<string, Vector2>(m.name, v))); }
        }

        public static void Record(string kind, string text)
        {
            string line = kind + ": " + text;
            Log.Add(line);
            if (Recorded != null) Recorded(line);
        }

        /// <summary>Clears the scene, prefs, time, input, log and the plug-in stand-ins; the registered scenes stay.</summary>
        public static void Reset()
        {
            Unload();
            SceneName = null;
            PlayerPrefs.DeleteAll();
            clock = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Input.EndFrame();
            Input.held = false;
            Input.mousePosition = Vector3.zero;
            Input.axes.Clear();
            fingers.Clear();
            Log.Clear();
            CrossPlatformInput.Reset();
            GoogleIABManager.Reset();
            NativeAlertExample.Reset();
        }

        // ---- scenes and assets ----

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>A registered prefab leaves the scene: Find does not see it and its scripts do not run.</summary>
        public static void RegisterAsset(string name, Object asset)
        {
            var prefab = asset as GameObject;
            if (prefab != null) MarkAsset(prefab);
            if (asset.name == null) asset.name = name;
            assets[name] = asset;
        }

        static void MarkAsset(GameObject go)
        {
            go.isAsset = true;
            scene.Remove(go);
            foreach (Transform child in go.transform.children) MarkAsset(child.gameObject);
        }

        internal static Object LoadAsset(string name)
        {
            Object asset;
            return assets.TryGetValue(name, out asset) ? asset : null;
        }

        internal static void OffsetSet(Material material)
        {
            if (!offsetMaterials.Contains(material)) offsetMaterials.Add(material);
        }

        internal static void RequestLoad(string name)
        {
            Record("load", name);
            pendingScene = name;
        }

        /// <summary>Every object goes and the scene of that name is built and woken; an unknown name is logged.</summary>
        public static void LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Record("error", "Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Unload();
            SceneName = name;
            Record("scene", name);
            quiet++;
            try { build(); }
            finally { quiet--; }
            foreach (GameObject go in scene.ToList())
                if (go.transform.parent == null) Refresh(go);
        }

        static void Unload()
        {
            foreach (GameObject go in scene.ToList())
            {
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>()) Disable(mb);
            }
            foreach (GameObject go in scene) go.destroyed = true;
            scene.Clear();
            assets.Clear();
            doomed.Clear();
            timers.Clear();
            offsetMaterials.Clear();
            Labels.Clear();
            pendingScene = null;
        }

        // ---- objects ----

        internal static void Created(GameObject go) { scene.Add(go); }

        internal static IEnumerable<GameObject> ActiveObjects() { return scene.Where(g => g.activeInHierarchy); }

        internal static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = type == typeof(GameObject)
                ? ActiveObjects().Cast<Object>().ToList()
                : ActiveObjects().SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c) && !c.destroyed).Cast<Object>().ToList();
            Array result = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[])result;
        }

        /// <summary>Sends Awake once and OnEnable / OnDisable as the object's scripts come and go.</summary>
        internal static void Refresh(GameObject go)
        {
            if (quiet > 0 || go.isAsset || go.destroyed) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.destroyed) continue;
                if (go.activeInHierarchy && !mb.awoken)
                {
                    mb.awoken = true;
                    Call(mb, "Awake", none);
                }
                bool on = go.activeInHierarchy && mb.enabled && !mb.destroyed;
                if (on && !mb.enableSent)
                {
                    mb.enableSent = true;
                    Call(mb, "OnEnable", none);
                }
                else if (!on) Disable(mb);
            }
            foreach (Transform child in go.transform.children.ToList()) Refresh(child.gameObject);
        }

        /// <summary>Sends OnDisable to a script that was told OnEnable.</summary>
        static void Disable(MonoBehaviour mb)
        {
            if (!mb.enableSent) return;
            mb.enableSent = false;
            Call(mb, "OnDisable", none);
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !obj.destroyed) doomed.Add(obj);
        }

        static void FlushDestroys()
        {
            foreach (Object obj in doomed.ToList())
            {
                var go = obj as GameObject;
                if (go != null) DestroyTree(go);
                var component = obj as Component;
                if (component != null && !component.Gone)
                {
                    var mb = component as MonoBehaviour;
                    if (mb != null) Disable(mb);
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
            doomed.Clear();
        }

        static void DestroyTree(GameObject go)
        {
            if (go.destroyed || go.isAsset) return;
            foreach (Transform child in go.transform.children.ToList()) DestroyTree(child.gameObject);
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>()) Disable(mb);
            go.destroyed = true;
            scene.Remove(go);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        /// <summary>Copies a game object with its children and components; references inside the copy point into the copy.</summary>
        internal static Object Instantiate(Object original, Vector3? position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy;
            quiet++;
            try
            {
                copy = CloneTree(source, null, map);
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Value is Component) CopyFields(pair.Key, pair.Value, map);
                copy.name = source.name + "(Clone)";
                if (position.HasValue)
                {
                    copy.transform.position = position.Value;
                    copy.transform.rotation = rotation;
                }
            }
            finally { quiet--; }
            Refresh(copy);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag };
            go.SetActive(source.activeSelf);
            go.transform.parent = parent;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component component in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType());
                go.Attach(clone);
                map[component] = clone;
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>The engine's own fields are all copied; a script's public fields are, as Unity serializes them.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Engine).Assembly;
                // For a script's own types only public fields are copied, unlike Unity, which also
                // copies private fields marked SerializeField. A field holding a plain object, a
                // list or an array of non-Object elements keeps the same reference in both copies
                // through Remap, where Unity's Instantiate gives the copy its own serialized data.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && (engineType || f.IsPublic))
                        f.SetValue(to, Remap(f.GetValue(from), map));
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            var obj = value as Object;
            Object mapped;
            if (!ReferenceEquals(obj, null) && map.TryGetValue(obj, out mapped)) return mapped;
            var array = value as Array;
            if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        // ---- messages, invokes and coroutines ----

        static MethodInfo Method(Type type, string name, int argumentCount)
        {
            string key = type.FullName + "." + name + "/" + argumentCount;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argumentCount);
            return methods[key] = found;
        }

        /// <summary>Calls a script's method by name, as Unity does; an exception is logged and the frame goes on.</summary>
        static bool Call(MonoBehaviour target, string name, object[] args)
        {
            MethodInfo method = Method(target.GetType(), name, args.Length);
            if (method == null) return false;
            try
            {
                var routine = method.Invoke(target, args) as IEnumerator;
                if (routine != null) Step(new Timer { owner = target, routine = routine });
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + " (" + target.GetType().Name + "." + name + ")");
            }
            return true;
        }

        internal static void SendMessage(GameObject go, string name, bool broadcast)
        {
            bool received = false;
            foreach (GameObject target in broadcast ? Tree(go) : new[] { go })
                foreach (MonoBehaviour mb in target.components.OfType<MonoBehaviour>().ToList())
                    received |= Call(mb, name, none);
            if (!received) Debug.LogError((broadcast ? "BroadcastMessage " : "SendMessage ") + name + " has no receiver!");
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            // The child list is copied at each level before it is walked, so a receiver that adds
            // or removes children while the message runs does not break the walk.
            return new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            timers.Add(new Timer { owner = owner, method = method, due = clock + delay, order = order++ });
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return timers.Any(t => t.owner == owner && t.method == method && t.routine == null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, string method)
        {
            if (!Call(owner, method, none)) Debug.LogError("Coroutine '" + method + "' couldn't be started!");
        }

        /// <summary>Runs a coroutine to its next yield and waits for what it yields.</summary>
        static void Step(Timer timer)
        {
            try
            {
                if (!timer.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + timer.owner.GetType().Name + " coroutine)");
                return;
            }
            var wait = timer.routine.Current as WaitForSeconds;
            // A yield of anything but WaitForSeconds, null included, is due half a frame ahead, so
            // it resumes in the next frame's timer pass. With timeScale 0 the clock stops and it
            // never resumes.
            timer.due = clock + (wait != null ? wait.seconds : FrameTime / 2);
            timer.order = order++;
            timers.Add(timer);
        }

        static void RunTimers()
        {
            foreach (Timer timer in timers.Where(t => t.due <= clock + 1e-6).OrderBy(t => t.due).ThenBy(t => t.order).ToList())
            {
                timers.Remove(timer);
                if (timer.owner.Gone) continue;
                if (timer.routine != null)
                {
                    if (timer.owner.gameObject.activeInHierarchy) Step(timer);
                }
                else if (!Call(timer.owner, timer.method, none))
                {
                    Debug.LogError("Trying to Invoke method: " + timer.owner.GetType().Name + "." + timer.method + " couldn't be called.");
                }
            }
        }

        // ---- the frame ----

        static IEnumerable<MonoBehaviour> Running()
        {
            return ActiveObjects().ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList())
                .Where(mb => mb.enabled && !mb.Gone);
        }

        static void Each(string message, bool gui)
        {
            foreach (MonoBehaviour mb in Running().Where(m => m.started).ToList())
            {
                if (mb.Gone || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
                if (gui) GUI.BeginCall();
                Call(mb, message, none);
            }
        }

        public static void Frame()
        {
            // Every frame lasts exactly 1/60 s times timeScale, unlike Unity, whose deltaTime
            // follows the real time each frame took. Time.time is this fixed clock, so results
            // repeat from run to run.
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            List<MonoBehaviour> fresh;
            while ((fresh = Running().Where(mb => !mb.started).ToList()).Count > 0)
                foreach (MonoBehaviour mb in fresh)
                {
                    mb.started = true;
                    Call(mb, "Start", none);
                }
            Each("Update", false);
            Each("LateUpdate", false);
            foreach (EventType type in GuiEvents())
            {
                Event.current = new Event { type = type };
                if (type == EventType.Repaint) Labels.Clear();
                Each("OnGUI", true);
            }
            Event.current = null;
            // Due Invokes and coroutines run here, after LateUpdate and every OnGUI pass. In
            // Unity, coroutines waiting on null or WaitForSeconds resume after Update and before
            // LateUpdate, so code that relies on that order sees it differently in this stub.
            RunTimers();
            FlushDestroys();
            Input.EndFrame();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        /// <summary>As in Unity: the frame's mouse events, then the repaint, each after a layout pass.</summary>
        static IEnumerable<EventType> GuiEvents()
        {
            if (Input.GetMouseButtonDown(0)) { yield return EventType.Layout; yield return EventType.MouseDown; }
            if (Input.GetMouseButtonUp(0)) { yield return EventType.Layout; yield return EventType.MouseUp; }
            yield return EventType.Layout;
            yield return EventType.Repaint;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>Runs frames of 1/60 s for that many seconds.</summary>
        public static void Wait(float seconds) { Frames((int)Math.Round(seconds / FrameTime)); }

        // ---- input ----

        public static void MouseDown(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.held = Input.down = true;
        }

        public static void MouseMove(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

        public static void MouseUp()
        {
            Input.held = false;
            Input.up = true;
        }

        /// <summary>Mouse down for one frame, up the next.</summary>
        public static void Click(float x, float y)
        {
            MouseDown(x, y);
            Frame();
            MouseUp();
            Frame();
        }

        /// <summary>Adds a touch to the next frame; deltaPosition is from that finger's last position.</summary>
        public static void Touch(int fingerId, float x, float y, TouchPhase phase)
        {
            var position = new Vector2(x, y);
            Vector2 last;
            // With no earlier position for that finger, or on Began, deltaPosition is zero. For
            // example, a finger moving from (10, 10) to (14, 10) reports a delta of (4, 0).
            if (!fingers.TryGetValue(fingerId, out last) || phase == TouchPhase.Began) last = position;
            Input.current.Add(new Touch { fingerId = fingerId, position = position, deltaPosition = position - last, phase = phase });
            if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) fingers.Remove(fingerId);
            else fingers[fingerId] = position;
        }

        public static void SetAxis(string name, float value) { Input.axes[name] = value; }

        public static void PressButton(string name) { Input.buttonsDown.Add(name); }

        // ---- physics events, each side told of the other ----

        public static void Trigger(GameObject a, GameObject b) { Both(a, b, "OnTriggerEnter"); }

        public static void Stay(GameObject a, GameObject b) { Both(a, b, "OnTriggerStay"); }

        public static void Exit(GameObject a, GameObject b) { Both(a, b, "OnTriggerExit"); }

        public static void Collide(GameObject a, GameObject b)
        {
            Tell(a, "OnCollisionEnter", new Collision(b));
            Tell(b, "OnCollisionEnter", new Collision(a));
        }

        static void Both(GameObject a, GameObject b, string message)
        {
            // The message is sent whether or not either object has a collider or rigidbody. With
            // no Collider component on b, a's handler receives null, unlike Unity, where a trigger
            // or collision always comes from an existing collider.
            Tell(a, message, b.GetComponent<Collider>());
            Tell(b, message, a.GetComponent<Collider>());
        }

        static void Tell(GameObject go, string message, object other)
        {
            if (!go.activeInHierarchy) return;
            // Method matches on the argument count, so only a handler declared with one parameter
            // gets the call. Unity also calls an OnCollisionEnter declared with no parameter,
            // which this stub does not find.
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Call(mb, message, new[] { other });
        }
    }
}
