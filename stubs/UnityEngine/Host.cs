// Stand-in for the Unity engine's player loop and level loading: a plain replacement that lets the
// game's scripts run without the engine. No physics, rendering or sound.
//
// The host's part (used alike by the example and the tests):
//   Host.AddLevel(name, build)  registers a level of the game's build list: build() makes its
//                               objects in code (new GameObject, AddComponent), as a scene would hold them.
//   Application.LoadLevel(name) (or MadLevel.LoadLevelByName) removes the current scene's objects,
//                               restarts the level clock and builds the level; an unregistered name
//                               is refused with an error naming it, and the current level stays.
//   Host.Placeholders(component) gives each texture and clip field that the scene left empty a
//                               blank placeholder named after the field: the art is not here.
//   Host.Frame(dt, click, touches) runs one frame: Time advances by dt scaled by Time.timeScale,
//                               then Start (once, before the first Update), Update, the coroutines
//                               that are due, the Destroys that are due, and OnGUI, with
//                               Input.touches and a click (GUI coordinates) for GUI.Button.
//   GameObject.SendMessage(name, arg) calls a message by name, private ones too: the host delivers
//                               OnTriggerEnter/Exit(Collider) and OnCollisionEnter/Exit(Collision) with it.
//   GUI.drawn                   what DrawTexture, Label and Box drew in the last OnGUI pass.
//   AudioSource.played          the clips that PlayOneShot and Play played; isPlaying stays set
//                               after Play until the host clears it (no clip ends by itself).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        // Times are compared with this margin, so that sums of frame times meet their targets.
        const double Margin = 1e-4;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>();
        static double clock;
        static int frame;

        public static void AddLevel(string name, Action build)
        {
            levels[name] = build;
        }

        public static T Placeholders<T>(T component) where T : Component
        {
            foreach (var f in component.GetType().GetFields())
                if (f.GetValue(component) == null && (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D) || f.FieldType == typeof(AudioClip)))
                {
                    var art = (Object)Activator.CreateInstance(f.FieldType);
                    art.name = f.Name;
                    f.SetValue(component, art);
                }
            return component;
        }

        public static void Frame(float dt = 0.02f, Vector2? click = null, params Touch[] touches)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            clock += Time.deltaTime;
            Input.touches = touches;
            foreach (var b in Behaviours())
                if (!b.started && !b.destroyed)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (var b in Behaviours())
                if (!b.destroyed) Send(b, "Update");
            foreach (var r in routines.ToArray())
                if (r.owner.destroyed) routines.Remove(r);
                else if (r.frame < frame && clock + Margin >= r.resumeAt) Step(r);
            foreach (var pair in doomed.ToArray())
                if (clock + Margin >= pair.Value) Remove(pair.Key);
            GUI.drawn.Clear();
            GUI.click = click;
            foreach (var b in Behaviours())
                if (!b.destroyed) Send(b, "OnGUI");
            GUI.click = null;
        }

        static MonoBehaviour[] Behaviours()
        {
            return scene.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>().ToArray();
        }

        internal static void Load(string name)
        {
            Action build;
            if (!levels.TryGetValue(name, out build))
            {
                Console.Error.WriteLine("Level '" + name + "' is not in the build list; it was not loaded.");
                return;
            }
            foreach (var o in scene.ToArray()) Remove(o);
            routines.Clear();
            doomed.Clear();
            Application.loadedLevelName = name;
            Time.timeSinceLevelLoad = 0;
            build();
        }

        // Calls the component's method of that name, public or not, with the argument if it takes one.
        internal static void Send(Component c, string name, params object[] args)
        {
            for (var t = c.GetType(); t != null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var count = m.GetParameters().Length;
                    if (m.Name != name || count > args.Length) continue;
                    var result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args.Take(count).ToArray(), null);
                    if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
                    return;
                }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        // Runs a coroutine to its next yield; it waits at least until the next frame.
        static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            var wait = r.body.Current as WaitForSeconds;
            r.frame = frame;
            r.resumeAt = clock + (wait == null ? 0 : wait.seconds);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null || obj.destroyed) return;
            double due;
            if (!doomed.TryGetValue(obj, out due) || clock + t < due) doomed[obj] = clock + t;
        }

        static void Remove(Object obj)
        {
            doomed.Remove(obj);
            obj.destroyed = true;
            var g = obj as GameObject;
            if (g != null)
            {
                scene.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
            }
            else
            {
                var c = (Component)obj;
                c.gameObject.components.Remove(c);
            }
        }
    }
}
