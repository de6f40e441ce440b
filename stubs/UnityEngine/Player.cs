/*
 * Stand-in for the Unity player: the frame loop that sends the engine's messages (Awake, OnEnable,
 * Start, Update, OnGUI twice a frame to lay out and repaint, OnDisable, OnDestroy,
 * OnApplicationPause, OnApplicationQuit, OnLevelWasLoaded) by name, runs coroutines and Invoke on
 * simulated time, destroys at the end of the frame, loads scenes and prints what a person would
 * see or hear. A script's exception is printed to standard error and the frame goes on, as Unity's
 * log does. examples/Play and the tests drive it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Player
    {
        /// <summary>
        /// Each Frame passes this fixed length to Time.Advance; in Unity the length of a frame
        /// varies from frame to frame.
        /// </summary>
        public const float FrameTime = 0.05f;

        static readonly List<GameObject> live = new List<GameObject>();
        static List<GameObject> building;
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Tuple<double, MonoBehaviour, string>> invokes = new List<Tuple<double, MonoBehaviour, string>>();
        static readonly List<Action> nextFrame = new List<Action>();
        static int sceneToLoad = -1;

        /// <summary>Every line printed since the last Reset, for the tests.</summary>
        public static readonly List<string> Lines = new List<string>();
        public static bool Quitting { get; private set; }

        internal static IEnumerable<GameObject> Live { get { return live.ToList(); } }

        public static void Print(string line)
        {
            Lines.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Starts afresh, as a new process would, on build index 0.</summary>
        public static void Start()
        {
            foreach (var go in live.ToList()) Remove(go);
            live.Clear(); toDestroy.Clear(); coroutines.Clear(); invokes.Clear(); nextFrame.Clear();
            Lines.Clear();
            Quitting = false;
            sceneToLoad = -1;
            Time.Reset();
            Input.Reset();
            UnityEngine.Random.Reset();
            Load(0, false);
        }

        internal static void Add(GameObject go, bool wake)
        {
            if (building != null && wake) { building.Add(go); return; }
            if (wake) live.Add(go);
        }

        internal static bool IsLive(GameObject go) { return live.Contains(go); }

        internal static void Wake(GameObject go)
        {
            live.Add(go);
            if (go.activeInHierarchy) WakeObject(go);
        }

        static void WakeObject(GameObject go)
        {
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList()) WakeBehaviour(behaviour);
        }

        internal static void WakeBehaviour(MonoBehaviour behaviour)
        {
            bool first = !behaviour.awoken;
            if (first)
            {
                behaviour.awoken = true;
                Messages.Call(behaviour, "Awake");
            }
            if (!behaviour.enabled || behaviour.destroyed) return;
            Messages.Call(behaviour, "OnEnable");
            // as on a device, each Awake is followed by OnApplicationPause(false)
            if (first) Messages.Call(behaviour, "OnApplicationPause", false);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (!IsLive(go)) return;
            foreach (var each in Subtree(go).Where(g => nowActive ? g.activeInHierarchy : g.activeSelf).ToList())
            {
                if (nowActive) WakeObject(each);
                else
                {
                    foreach (var behaviour in each.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled))
                    {
                        Messages.Call(behaviour, "OnDisable");
                    }
                    coroutines.RemoveAll(c => c.owner.gameObject == each);
                }
            }
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToList())
            {
                foreach (var each in Subtree(child.gameObject)) yield return each;
            }
        }

        internal static void DestroyAtEndOfFrame(Object o) { if (o != null && !toDestroy.Contains(o)) toDestroy.Add(o); }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            var all = Subtree(go).ToList();
            foreach (var behaviour in all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()))
            {
                if (behaviour.awoken && behaviour.enabled) Messages.Call(behaviour, "OnDisable");
            }
            foreach (var behaviour in all.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.awoken))
            {
                Messages.Call(behaviour, "OnDestroy");
            }
            foreach (var each in all)
            {
                each.destroyed = true;
                each.components.ForEach(c => c.destroyed = true);
                live.Remove(each);
            }
            coroutines.RemoveAll(c => c.owner.destroyed);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            Step(coroutine);
            return coroutine;
        }

        static void Step(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (coroutine.owner.destroyed || !MoveNext(coroutine.routine)) return;
            // Only WaitForSeconds delays the next step. Any other yielded value, including a
            // nested IEnumerator or a started Coroutine, lets the routine go on the next time the
            // coroutine pass reaches it. Unity would wait for the nested routine to finish.
            var wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = Time.scaledTime + (wait == null ? 0 : wait.seconds);
            coroutines.Add(coroutine);
        }

        /// <summary>A coroutine's next step; one that throws is logged and ends, as in Unity.</summary>
        static bool MoveNext(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float delay)
        {
            invokes.Add(Tuple.Create(Time.scaledTime + delay, owner, methodName));
        }

        internal static void OnNextFrame(Action action) { nextFrame.Add(action); }

        internal static void LoadLevel(int index) { sceneToLoad = index; }

        static void Load(int index, bool levelWasLoaded)
        {
            foreach (var go in live.Where(g => !g.keptOnLoad && g.transform.parent == null).ToList()) Remove(go);
            building = new List<GameObject>();
            Scenes.Build(index);
            var loaded = building;
            building = null;
            UnityEngine.SceneManagement.SceneManager.loaded = index;
            live.AddRange(loaded);
            foreach (var go in loaded.Where(g => g.activeInHierarchy)) WakeObject(go);
            if (levelWasLoaded) SendToAll("OnLevelWasLoaded", index);
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && !b.destroyed).ToList();
        }

        static void SendToAll(string message, params object[] args)
        {
            foreach (var behaviour in Running()) Messages.Call(behaviour, message, args);
        }

        /// <summary>One frame: the pointer and buttons as given, then Start, Update, coroutines,
        /// Invoke, OnGUI, and the end of the frame.</summary>
        public static void Frame(bool pointerDown = false, Vector3 pointer = default(Vector3), string button = null)
        {
            if (Quitting) return;
            Input.NextFrame(pointerDown, pointer, button);
            Time.Advance(FrameTime);
            foreach (var action in nextFrame.ToList()) { nextFrame.Remove(action); action(); }
            foreach (var behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Messages.Call(behaviour, "Start");
            }
            foreach (var behaviour in Running().Where(b => b.started)) Messages.Call(behaviour, "Update");
            foreach (var coroutine in coroutines.Where(c => c.resumeAt <= Time.scaledTime).ToList()) Step(coroutine);
            foreach (var invoke in invokes.Where(i => i.Item1 <= Time.scaledTime).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.Item2.destroyed) Messages.Call(invoke.Item2, invoke.Item3);
            }
            // OnGUI gets only one Layout pass and one Repaint pass per frame; Unity also calls
            // OnGUI for input and other events.
            foreach (var type in new[] { EventType.Layout, EventType.Repaint })
            {
                Event.current.type = type;
                GUI.draws.Clear();
                SendToAll("OnGUI");
            }
            foreach (var o in toDestroy.ToList())
            {
                // A single component destroyed here gets neither OnDisable nor OnDestroy, unlike
                // Unity, which sends both to a MonoBehaviour.
                if (o is GameObject go) Remove(go);
                else if (o is Component component) { component.destroyed = true; component.gameObject.components.Remove(component); }
                else o.destroyed = true;
            }
            toDestroy.Clear();
            if (sceneToLoad >= 0)
            {
                int index = sceneToLoad;
                sceneToLoad = -1;
                Load(index, true);
            }
        }

        public static void Wait(float seconds)
        {
            for (float waited = 0; waited < seconds - 0.0001f && !Quitting; waited += FrameTime) Frame();
        }

        /// <summary>Presses the pointer on the active object's collider for one frame and
        /// releases it the next; false when no active object of that name has a collider.</summary>
        public static bool Tap(string name)
        {
            var target = GameObject.Find(name);
            var collider = target == null ? null : target.GetComponent<Collider2D>();
            if (collider == null) return false;
            var point = Camera.main.WorldToScreenPoint(collider.center);
            Frame(true, point);
            Frame(false, point);
            return true;
        }

        public static bool Send(string name, string method, object value = null)
        {
            var target = GameObject.Find(name);
            if (target == null) return false;
            target.SendMessage(method, value);
            return true;
        }

        public static void Key(string button) { Frame(false, Input.mousePosition, button); }

        public static void Pause(bool paused) { SendToAll("OnApplicationPause", paused); }

        internal static void Quit()
        {
            if (Quitting) return;
            SendToAll("OnApplicationQuit");
            foreach (var go in live.Where(g => g.transform.parent == null).ToList()) Remove(go);
            Quitting = true;
            Print("[app] quit");
        }

        /// <summary>The scene's name and what is on screen.</summary>
        public static List<string> Look()
        {
            var seen = new List<string> { "scene " + Application.loadedLevelName };
            foreach (var go in live.Where(g => g.activeInHierarchy))
            {
                var renderer = go.GetComponent<Renderer>();
                var sprite = go.GetComponent<SpriteRenderer>();
                var text = go.GetComponent<UnityEngine.UI.Text>();
                var slider = go.GetComponent<UnityEngine.UI.Slider>();
                if (renderer != null && renderer.enabled)
                {
                    seen.Add(go.name + (sprite != null && sprite.sprite != null ? " (" + sprite.sprite.name + ")" : ""));
                }
                if (text != null) seen.Add(go.name + ": " + text.text);
                if (slider != null) seen.Add(go.name + ": " + slider.value);
                foreach (var source in go.components.OfType<AudioSource>().Where(s => s.isPlaying))
                {
                    seen.Add("playing " + source.clip.name + " volume " + source.volume);
                }
            }
            seen.AddRange(GUI.draws);
            seen.Add("tappable: " + string.Join(" ", Physics2D.Colliders().Select(c => c.name)));
            return seen;
        }
    }

    /// <summary>Finds the engine's messages by name, private or public, as Unity does.</summary>
    public static class Messages
    {
        static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> found = new Dictionary<Tuple<Type, string, int>, MethodInfo>();

        public static object Call(MonoBehaviour target, string name, params object[] args)
        {
            args = args ?? new object[] { null };
            var method = Find(target.GetType(), name, args.Length) ?? Find(target.GetType(), name, 0);
            if (method == null) return null;
            var parameters = method.GetParameters();
            var values = parameters.Select((p, i) => i < args.Length && args[i] != null && !p.ParameterType.IsInstanceOfType(args[i])
                ? Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture) : args[i]).ToArray();
            try
            {
                return method.Invoke(target, values);
            }
            catch (TargetInvocationException e)
            {
                // Unity logs a script's exception and goes on with the next script and frame
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }

        static MethodInfo Find(Type type, string name, int count)
        {
            var key = Tuple.Create(type, name, count);
            if (!found.TryGetValue(key, out var method))
            {
                for (var t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
                }
                found[key] = method;
            }
            return method;
        }
    }
}
