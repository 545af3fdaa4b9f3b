/*
 * Stand-in for the Unity player loop, which is not rebuilt here. It holds the live scene, loads
 * the scenes that the host registers, and runs a frame as Unity does: Start once before an
 * object's first Update (an IEnumerator Start runs as a coroutine), Update, LateUpdate, OnGUI,
 * then Invoke timers, coroutines, destroys and a requested scene load. Inactive objects and
 * disabled behaviours get no calls. Messages are found by name, private ones too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        private static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        private static readonly List<Object> destroys = new List<Object>();
        private static AsyncOperation pendingLoad;
        private static int pendingLevel;
        private static List<string> shownLabels = new List<string>();

        /// <summary>Registers what the scene with this build index holds (the host's scene file).</summary>
        public static void AddScene(int index, Action builder) { builders[index] = builder; }

        /// <summary>Starts the application afresh at the given scene.</summary>
        public static void Start(int sceneIndex)
        {
            Time.timeScale = 1f;
            Input.Clear();
            shownLabels.Clear();
            Load(sceneIndex);
        }

        /// <summary>The live objects of the loaded scene.</summary>
        public static IEnumerable<GameObject> objects { get { return scene; } }

        /// <summary>The first live object with this name, or null.</summary>
        public static GameObject Find(string name) { return scene.FirstOrDefault(go => go.name == name); }

        /// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
        public static void MakePrefab(GameObject go)
        {
            scene.Remove(go);
            foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
        }

        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            Input.BeginFrame();
            MonoBehaviour[] live = Behaviours();
            foreach (MonoBehaviour b in live.Where(b => !b.started && Runs(b)))
            {
                b.started = true;
                // An IEnumerator Start is only queued here, and its first step runs in RunRoutines
                // after this frame's Update, LateUpdate and OnGUI; Unity runs such a Start up to
                // its first yield at once, before any Update.
                if (Call(b, "Start", null, out object result) && result is IEnumerator routine) routines.Add((b, routine));
            }
            GUI.labels.Clear();
            foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
                foreach (MonoBehaviour b in live.Where(b => b.started && Runs(b))) Call(b, message, null, out _);
            foreach (string label in GUI.labels.Except(shownLabels)) Console.WriteLine("[GUI] " + label);
            shownLabels = new List<string>(GUI.labels);
            RunInvokes();
            RunRoutines();
            foreach (Object obj in destroys.ToArray()) Remove(obj);
            destroys.Clear();
            Input.EndFrame();
            if (pendingLoad != null) Load(pendingLevel);
        }

        private static MonoBehaviour[] Behaviours()
        {
            return scene.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
        }

        private static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

        private static void RunInvokes()
        {
            for (int i = 0; i < invokes.Count; i++)
                invokes[i] = (invokes[i].owner, invokes[i].method, invokes[i].time - Time.deltaTime);
            var due = invokes.Where(inv => inv.time <= 0f).ToList();
            invokes.RemoveAll(inv => inv.time <= 0f);
            foreach (var inv in due.Where(inv => inv.owner)) Call(inv.owner, inv.method, null, out _);
        }

        private static void RunRoutines()
        {
            foreach (var entry in routines.ToArray())
            {
                var waiting = entry.routine.Current as AsyncOperation;
                if (waiting != null && !waiting.isDone) continue;
                // Any yielded value other than an unfinished AsyncOperation lets the routine go on
                // next frame, and a routine stops only when its owner is destroyed; Unity also
                // stops a coroutine when its object is deactivated.
                if (!entry.owner || !entry.routine.MoveNext()) routines.Remove(entry);
            }
        }

        internal static AsyncOperation RequestLoad(int index)
        {
            pendingLevel = index;
            pendingLoad = new AsyncOperation();
            return pendingLoad;
        }

        private static void Load(int index)
        {
            foreach (GameObject go in scene.ToArray()) Remove(go);
            invokes.Clear();
            routines.Clear();
            destroys.Clear();
            Application.loadedLevel = index;
            builders[index]();
            if (pendingLoad != null) pendingLoad.isDone = true;
            pendingLoad = null;
            Debug.Log("scene " + index + " loaded");
        }

        internal static void Destroy(Object obj) { destroys.Add(obj); }

        /// <summary>
        /// No OnDisable or OnDestroy message is sent to a removed behaviour, unlike Unity.
        /// </summary>
        private static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.owner.components.Remove(component);
                return;
            }
            if (obj is GameObject go)
            {
                scene.Remove(go);
                go.transform.parent?.children.Remove(go.transform);
                foreach (Component c in go.components) c.destroyed = true;
                foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) { invokes.Add((owner, method, time)); }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component made = copy.GetComponent(c.GetType()) ?? copy.AddComponent(c.GetType());
                // Only public fields are copied, and a copied reference to an object inside the
                // original still points at the original; Unity's Instantiate also copies
                // [SerializeField] private fields and points such references at the copies.
                foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(made, field.GetValue(c));
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
            return copy;
        }

        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a message by name; an exception is logged, as Unity does, and the frame goes on.</summary>
        internal static bool Call(MonoBehaviour target, string name, object argument, out object result)
        {
            result = null;
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                methods[key] = method;
            }
            if (method == null) return false;
            try
            {
                result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + name);
            }
            return true;
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
