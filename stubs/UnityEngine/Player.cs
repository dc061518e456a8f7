// Stand-in for the Unity player (the engine's frame loop, screen and input), which cannot be had
// here. It calls the scripts' message methods (Awake, Start, FixedUpdate, OnGUI), Invoke and
// coroutines frame by frame, lists the visible screen as text and presses buttons on command.
// Tests step frames directly; the console runs them in real time and reads commands from stdin.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine.UI;

namespace UnityEngine {
    public static class Player {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static List<GameObject> listed = new List<GameObject>();
        internal static bool quitRequested;

        /// <summary>Seconds of game time since the start.</summary>
        public static float time { get; private set; }
        /// <summary>Exceptions the scripts threw; each is also written to Player.log.</summary>
        public static readonly List<Exception> errors = new List<Exception>();
        /// <summary>True once the game has called Application.Quit.</summary>
        public static bool HasQuit { get { return quitRequested; } }

        /// <summary>Forgets the scene, timers and settings read, as a new start of the program does.</summary>
        public static void Reset() {
            roots.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); listed.Clear(); errors.Clear();
            time = 0; quitRequested = false; GUI.typed = null; GUI.shownField = null; Input.keyUp = KeyCode.None;
            PlayerPrefs.Reload();
            Debug.Reopen();
        }

        internal static void SendMessage(MonoBehaviour target, string method) {
            for (System.Type t = target.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (m == null) continue;
                try {
                    m.Invoke(target, null);
                } catch (TargetInvocationException e) {
                    Fail(e.InnerException);
                }
                return;
            }
        }

        private static void Fail(Exception e) {
            errors.Add(e);
            Debug.Log(e);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay) {
            invokes.Add((owner, method, time + delay));
        }

        internal static void Unschedule(MonoBehaviour owner, string method) {
            invokes.RemoveAll(due => due.owner == owner && due.method == method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c)) coroutines.Add(c);
            return c;
        }

        // Runs a coroutine to its next yield; false once it has ended. A WWW yielded holds it until done.
        private static bool Advance(Coroutine c) {
            if (c.routine.Current is WWW www && !www.isDone) return true;
            try {
                return c.routine.MoveNext();
            } catch (Exception e) {
                Fail(e);
                return false;
            }
        }

        /// <summary>One frame: Start for new scripts, FixedUpdate, due Invokes, coroutines, OnGUI.</summary>
        public static void Step() {
            time += FrameTime;
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && b != null) { b.started = true; SendMessage(b, "Start"); }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b != null && b.gameObject.activeInHierarchy) SendMessage(b, "FixedUpdate");
            foreach (var due in invokes.ToArray())
                if (due.due <= time + FrameTime / 2) { invokes.Remove(due); if (due.owner != null) SendMessage(due.owner, due.method); }
            foreach (Coroutine c in coroutines.ToArray())
                if (!Advance(c)) coroutines.Remove(c);
            GUI.shownField = null;
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b != null && b.gameObject.activeInHierarchy) SendMessage(b, "OnGUI");
            Input.keyUp = KeyCode.None;
        }

        /// <summary>Steps frames for the given seconds of game time, without waiting in real time.</summary>
        public static void Run(float seconds) {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !quitRequested; i--) Step();
        }

        /// <summary>The visible screen: every active text, button and card in drawing order, buttons numbered.</summary>
        public static string Screen() {
            StringBuilder sb = new StringBuilder();
            listed = new List<GameObject>();
            foreach (GameObject root in roots.ToArray()) List(root, sb);
            if (GUI.shownField != null) sb.AppendLine("text field: " + GUI.shownField);
            return sb.ToString();
        }

        private static void List(GameObject go, StringBuilder sb) {
            if (!go.activeInHierarchy) return;
            if (go.Find<Button>() != null) {
                listed.Add(go);
                sb.AppendLine("[" + listed.Count + "] " + Label(go));
                return;
            }
            Text text = go.Find<Text>();
            if (text != null && !string.IsNullOrWhiteSpace(text.text)) sb.AppendLine("  " + text.text);
            else if (go.Find<Image>() != null && go.name.StartsWith("Card/")) sb.AppendLine("  (" + go.name + ")");
            Transform[] children = go.transform.children.ToArray();
            int first = Array.FindLastIndex(children, c => Covers(c.gameObject));
            for (int i = Math.Max(first, 0); i < children.Length; i++) List(children[i].gameObject, sb);
        }

        // An opaque image over the whole canvas hides what was drawn before it.
        private static bool Covers(GameObject go) {
            Image image = go.Find<Image>();
            return go.activeInHierarchy && image != null && image.color.a >= 1 && go.transform is RectTransform rt
                && rt.sizeDelta.x >= 800 && rt.sizeDelta.y >= 600;
        }

        // A button's label: the texts inside it, or else its image and the images inside it.
        private static string Label(GameObject go) {
            List<string> texts = new List<string>(), images = new List<string> { go.name };
            Collect(go.transform, texts, images);
            return texts.Count > 0 ? string.Join(" ", texts) : string.Join(" ", images);
        }

        private static void Collect(Transform parent, List<string> texts, List<string> images) {
            foreach (Transform child in parent.children) {
                if (!child.gameObject.activeInHierarchy) continue;
                Text text = child.gameObject.Find<Text>();
                if (text != null) texts.Add(text.text);
                else images.Add(child.gameObject.name);
                Collect(child, texts, images);
            }
        }

        /// <summary>Presses button N of the last listing, or the first visible button whose label contains the text.</summary>
        public static bool Click(string what) {
            GameObject target = null;
            if (int.TryParse(what, out int n)) {
                if (n >= 1 && n <= listed.Count) target = listed[n - 1];
            } else {
                Screen();
                target = listed.Find(b => Label(b).IndexOf(what, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            if (target == null || !target.activeInHierarchy) return false;
            try {
                target.Find<Button>().onClick.Invoke();
            } catch (Exception e) {
                Fail(e);
            }
            return true;
        }

        /// <summary>Text typed into the open GUI text field.</summary>
        public static void Type(string text) { GUI.typed = text; }

        /// <summary>A key released, seen by Input.GetKeyUp for one frame.</summary>
        public static void Key(KeyCode key) { Input.keyUp = key; }

        /// <summary>Runs frames in real time and carries out the commands read from the input until quit.</summary>
        public static void RunConsole(TextReader input) {
            var commands = new Queue<string>();
            bool ended = false;
            new Thread(() => {
                string line;
                while ((line = input.ReadLine()) != null) lock (commands) commands.Enqueue(line);
                lock (commands) ended = true;
            }) { IsBackground = true }.Start();
            float waitUntil = 0;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!quitRequested) {
                Step();
                double ahead = time - clock.Elapsed.TotalSeconds;
                if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
                if (time < waitUntil) continue;
                string command = null;
                lock (commands) {
                    if (commands.Count > 0) command = commands.Dequeue();
                    else if (ended) break;
                }
                if (command != null) waitUntil = Execute(command.Trim());
            }
        }

        // As the editor does: "Script.Method" sends that message to the script on the scene;
        // with a value, "Script.field" is set to it.
        private static void Message(string target, string value) {
            int dot = target.LastIndexOf('.');
            MonoBehaviour script = behaviours.Find(b => b.GetType().Name == target.Substring(0, Math.Max(dot, 0)));
            if (script == null) { Console.WriteLine("no such script: " + target); return; }
            string member = target.Substring(dot + 1);
            if (value == null) { SendMessage(script, member); return; }
            FieldInfo field = script.GetType().GetField(member);
            if (field == null) Console.WriteLine("no such field: " + target);
            else field.SetValue(script, Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
        }

        private static float Execute(string command) {
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string arg = space < 0 ? "" : command.Substring(space + 1).Trim();
            switch (verb) {
                case "screen": Console.Write(Screen()); break;
                case "click": if (!Click(arg)) Console.WriteLine("no such button: " + arg); break;
                case "type": Type(arg); break;
                case "key": if (arg == "escape") Key(KeyCode.Escape); break;
                case "wait": float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float s); return time + s;
                case "call": Message(arg, null); break;
                case "set": int at = arg.IndexOf(' '); if (at > 0) Message(arg.Substring(0, at), arg.Substring(at + 1).Trim()); break;
                case "quit": quitRequested = true; break;
                case "": break;
                default: Console.WriteLine("commands: screen, click N|text, type text, key escape, wait seconds, call Script.Method, set Script.field value, quit"); break;
            }
            return 0;
        }
    }
}
