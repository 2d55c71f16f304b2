// Stand-in for Unity's engine: the host's part. It holds the running scene, steps frames as the
// engine does (Start, Update, triggers, OnGUI, due destroys), takes touches, keys and tilt,
// and keeps what the game showed, played, vibrated and asked for.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        // Something the GUI showed on the last frame: a Label, Texture, Button or RepeatButton.
        public record Drawn(string kind, string text, Rect rect);

        public static readonly List<GameObject> scene = new List<GameObject>();
        public static readonly List<Drawn> gui = new List<Drawn>();
        public static readonly List<string> played = new List<string>();
        internal static float time;
        public static int vibrations;
        public static bool quit;
        static (float x, float y)? tap, hold;
        static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            scene.Clear(); touching.Clear(); gui.Clear(); played.Clear(); GUILayout.areas.Clear();
            Input.held.Clear(); Input.down.Clear(); Input.acceleration = Vector3.zero;
            PlayerPrefs.values.Clear();
            Application.loadedLevelName = null;
            tap = hold = null;
            time = 0; vibrations = 0; quit = false;
            Time.timeScale = 1; Time.deltaTime = 0;
        }

        // A prefab: kept out of the running scene, to be instantiated.
        public static GameObject Template(string name) => new GameObject(name, false);

        public static void Tilt(float x, float y, float z) => Input.acceleration = new Vector3(x, y, z);
        public static void Keys(params string[] held) { Input.held.Clear(); Input.held.UnionWith(held); }
        public static void PressKey(KeyCode key) => Input.down.Add(key);
        public static void Touch(float x, float y) => tap = (x, y);
        public static void Hold(float x, float y) => hold = (x, y);
        public static void Release() => hold = null;

        public static void Step(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            var objects = scene.ToArray();
            foreach (var g in objects)
                foreach (var b in Scripts(g))
                    if (g.active && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var g in objects)
                foreach (var b in Scripts(g))
                    if (g.active) Call(b, "Update");
            Triggers();
            gui.Clear();
            // Here OnGUI runs once per Step, whereas Unity calls OnGUI once for each GUI event,
            // several times a frame.
            foreach (var g in scene.ToArray())
                foreach (var b in Scripts(g))
                    if (g.active) Call(b, "OnGUI");
            tap = null;
            Input.down.Clear();
            scene.RemoveAll(g => g.destroyed = g.destroyAt <= time);
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) Step(dt);
        }

        static MonoBehaviour[] Scripts(GameObject g) =>
            g.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c).ToArray();

        // The engine finds its messages by name, public or private.
        static void Call(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, args.Length == 0 ? Type.EmptyTypes : new[] { typeof(Collider) }, null);
            m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>
        /// Every pair of active SphereColliders is tested, with no Rigidbody or trigger flag
        /// needed, whereas Unity sends trigger messages only when one of the two colliders is a
        /// trigger and one has a Rigidbody.
        /// </summary>
        static void Triggers()
        {
            var spheres = new List<SphereCollider>();
            foreach (var g in scene)
                if (g.active) spheres.AddRange(g.components.FindAll(c => c is SphereCollider).ConvertAll(c => (SphereCollider)c));
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < spheres.Count; i++)
                for (int j = i + 1; j < spheres.Count; j++)
                {
                    var (a, b) = (spheres[i], spheres[j]);
                    float r = a.radius + b.radius;
                    if ((a.transform.position - b.transform.position).sqrMagnitude > r * r) continue;
                    now.Add((a, b));
                    Send(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
                }
            foreach (var (a, b) in touching)
                if (!now.Contains((a, b)) && a.go.active && b.go.active && scene.Contains(a.go) && scene.Contains(b.go))
                    Send(a, b, "OnTriggerExit");
            touching = now;
        }

        static void Send(SphereCollider a, SphereCollider b, string message)
        {
            foreach (var s in Scripts(a.go)) Call(s, message, b);
            foreach (var s in Scripts(b.go)) Call(s, message, a);
        }

        internal static Rect Origin() => GUILayout.areas.Count > 0 ? GUILayout.areas.Peek().area : new Rect();

        // Records the control at its place on the screen; a button answers a touch inside it (the GUI ignores the answer for labels and textures).
        internal static bool Control(string kind, string text, Rect r, bool repeat)
        {
            var o = Origin();
            r = new Rect(o.x + r.x, o.y + r.y, r.width, r.height);
            gui.Add(new Drawn(kind, text, r));
            return (tap is var (x, y) && r.Contains(x, y)) || (repeat && hold is var (hx, hy) && r.Contains(hx, hy));
        }
    }
}
