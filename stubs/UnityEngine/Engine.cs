// The frame loop that Unity would run, a part of the engine's stand-in. Each frame lasts 0.02 s
// times Time.timeScale and calls, by reflection and in Unity's order: Awake, Start, Update, the
// Invokes that are due by its end, OnGUI; then it removes what Destroy marked and loads the level asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The scene: every object, active or not.</summary>
        public static readonly List<GameObject> Objects = new();

        /// <summary>What the GUI drew in the last frame: labels, &lt;text fields&gt; and [buttons].</summary>
        public static readonly List<string> Drawn = new();

        /// <summary>The host builds the named scene when the game loads a level.</summary>
        public static Action<string> LevelLoaded;

        internal static readonly HashSet<KeyCode> Keys = new();
        internal static readonly HashSet<GameObject> Doomed = new();
        internal static string Typed, Clicked, Level;
        static readonly List<(MonoBehaviour script, string method, double due)> invokes = new();
        static double now;

        /// <summary>The key is down in the next frame.</summary>
        public static void Press(KeyCode key) => Keys.Add(key);

        /// <summary>The text is typed into the next frame's text field.</summary>
        public static void Type(string text) => Typed = text;

        /// <summary>The GUI button with this label is pressed in the next frame.</summary>
        public static void Click(string label) => Clicked = label;

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / 0.02f); frames > 0; frames--)
                Frame();
        }

        public static void Frame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            foreach (var script in Scripts().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in Scripts())
                if (Live(script) && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in Scripts())
                if (Live(script) && script.started)
                    Call(script, "Update");
            // The rest of the frame happens at its end: an Invoke made there counts from it.
            now += Time.deltaTime;
            foreach (var due in invokes.Where(i => i.due <= now + 1e-4).ToList())
            {
                invokes.Remove(due);
                Call(due.script, due.method);
            }
            Drawn.Clear();
            foreach (var script in Scripts())
                if (Live(script) && script.started)
                    Call(script, "OnGUI");
            Keys.Clear();
            Typed = Clicked = null;
            if (Doomed.Count > 0)
            {
                foreach (var doomed in Doomed)
                {
                    Console.WriteLine("Destroyed " + doomed.name);
                    Objects.RemoveAll(o => Within(o.transform, doomed.transform));
                }
                Doomed.Clear();
                invokes.RemoveAll(i => !Objects.Contains(i.script.gameObject));
            }
            Time.time = (float)now;
            if (Level != null)
            {
                string level = Level;
                Level = null;
                Objects.Clear();
                invokes.Clear();
                LevelLoaded?.Invoke(level);
            }
        }

        /// <summary>Empties the scene and resets time and settings, as between tests.</summary>
        public static void Clear()
        {
            Objects.Clear();
            invokes.Clear();
            Doomed.Clear();
            Keys.Clear();
            Drawn.Clear();
            PlayerPrefs.Values.Clear();
            Typed = Clicked = Level = null;
            LevelLoaded = null;
            now = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
        }

        internal static void Schedule(MonoBehaviour script, string method, float delay) =>
            invokes.Add((script, method, now + delay));

        /// <summary>Calls the script's method by name, if it has one; an error is logged and the game goes on, as in Unity.</summary>
        internal static void Call(MonoBehaviour script, string name, object value = null)
        {
            var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null,
                               method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
            catch (Exception e)
            {
                Console.WriteLine($"{e.GetType().Name} in {script.GetType().Name}.{name}: {e.Message}");
            }
        }

        static List<MonoBehaviour> Scripts() =>
            Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

        static bool Within(Transform t, Transform ancestor) => t != null && (t == ancestor || Within(t.parent, ancestor));
    }
}
