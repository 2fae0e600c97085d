// The host-facing part of the engine stand-in: load a scene from a method that builds it, run frames
// (Start, Update, coroutines, Invoke and timers, OnGUI), set the input of a frame, hand clicks and drags
// to an object's handlers, and reset everything between runs (as Unity's domain reload does).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1f / 60f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<string> labels = new List<string>();
        static int suspended;
        static long frameCount;

        /// <summary>Where PlayerPrefs are kept between runs; null keeps them in memory only.</summary>
        public static string PrefsPath;
        public static bool QuitRequested;
        /// <summary>Exceptions the scripts threw; like Unity, the host logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>The GUI labels of the last frame.</summary>
        public static IReadOnlyList<string> Labels { get { return labels; } }

        public static RuntimePlatform Platform { get { return Application.platformValue; } set { Application.platformValue = value; } }
        /// <summary>Application.systemLanguage; null follows the machine's culture.</summary>
        public static SystemLanguage? Language { get { return Application.languageValue; } set { Application.languageValue = value; } }

        public sealed class Timer
        {
            internal double at;
            internal bool scaled, cancelled;
            internal Action action;
        }

        /// <summary>Builds a scene: every object exists first, then the active ones get Awake and OnEnable in creation order.</summary>
        public static void LoadScene(Action build)
        {
            suspended++;
            try { build(); } finally { suspended--; }
            foreach (var go in objects.ToArray()) Activate(go, false);
        }

        /// <summary>Everything back to a new start: objects, timers, input, time, caches and the scripts' static fields.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            timers.Clear();
            labels.Clear();
            Errors.Clear();
            frameCount = 0;
            Time.timeValue = Time.realtime = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Input.EndFrame();
            Input.buttonHeld = false;
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.Forget();
            Resources.Forget();
            NativeSdk.Reset();
            EventSystem.current = null;
            QuitRequested = false;
            ReloadDomain();
        }

        /// <summary>As Unity's domain reload: the writable static fields of the scripts' assemblies start empty again.</summary>
        static void ReloadDomain()
        {
            // Only writable reference-type statics are set to null, so value-type statics keep
            // their values and static initializers do not run again, whereas Unity's domain reload
            // starts every static afresh from its initializer.
            var engine = typeof(Host).Assembly.GetName().Name;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || !assembly.GetReferencedAssemblies().Any(a => a.Name == engine)) continue;
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                {
                    if (type.IsGenericTypeDefinition) continue;
                    foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsInitOnly && !field.IsLiteral && !field.FieldType.IsValueType)
                            field.SetValue(null, null);
                }
            }
        }

        public static IEnumerable<GameObject> Objects() { return objects.ToArray(); }

        /// <summary>One frame of 1/60 s: Start, Update, coroutines, timers, OnGUI, then this frame's input ends.</summary>
        public static void Frame()
        {
            frameCount++;
            // Real time grows by a fixed 1/60 s per frame here, not by the wall clock as Unity's
            // realtimeSinceStartup does.
            Time.realtime += FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.timeValue += Time.deltaTime;
            // Only Start, Update and OnGUI are sent each frame here, so FixedUpdate and LateUpdate
            // never run, whereas Unity calls them too.
            var behaviours = ActiveBehaviours();
            foreach (var b in behaviours)
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours)
                if (b.started && Live(b)) Call(b, "Update");
            foreach (var co in coroutines.ToArray())
                if (!co.stopped && Time.timeValue >= co.resumeAt && co.waitFrame <= frameCount) Step(co);
            coroutines.RemoveAll(co => co.stopped);
            foreach (var timer in timers.OrderBy(t => t.at).ToArray())
            {
                if (timer.cancelled || timer.at > (timer.scaled ? Time.timeValue : Time.realtime)) continue;
                timers.Remove(timer);
                Guard(timer.action);
            }
            timers.RemoveAll(t => t.cancelled);
            labels.Clear();
            // OnGUI runs once per frame here, whereas Unity calls it once for each GUI event,
            // often several times a frame.
            foreach (var b in ActiveBehaviours()) if (b.started) Call(b, "OnGUI");
            Input.EndFrame();
        }

        public static void RunSeconds(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / FrameTime); i < n && !QuitRequested; i++) Frame();
        }

        /// <summary>The pointer over a screen point, held down or not: a press makes this frame's button-down, a release its button-up.</summary>
        public static void SetPointer(Vector3 screenPosition, bool held)
        {
            Input.mousePosition = screenPosition;
            if (held && !Input.buttonHeld) Input.buttonDown = true;
            if (!held && Input.buttonHeld) Input.buttonUp = true;
            Input.buttonHeld = held;
        }

        /// <summary>The key is held (and down) for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keysHeld.Add(key);
            Input.keysDown.Add(key);
        }

        /// <summary>A pointer click on the object: every IPointerClickHandler on it gets it.</summary>
        public static void Click(GameObject target)
        {
            var data = new PointerEventData(EventSystem.current) { position = Input.mousePosition };
            // Only components on the target itself get the click, whereas Unity's event system
            // passes it up to the nearest parent that has a handler.
            foreach (var handler in target.GetComponents<IPointerClickHandler>()) Guard(() => handler.OnPointerClick(data));
        }

        /// <summary>A swipe on the object: begin-drag and drag with the delta (dx, 0).</summary>
        public static void Drag(GameObject target, float dx)
        {
            var data = new PointerEventData(EventSystem.current) { position = Input.mousePosition, delta = new Vector2(dx, 0f), dragging = true };
            foreach (var handler in target.GetComponents<IBeginDragHandler>()) Guard(() => handler.OnBeginDrag(data));
            foreach (var handler in target.GetComponents<IDragHandler>()) Guard(() => handler.OnDrag(data));
        }

        internal static Timer After(float seconds, bool scaled, Action action)
        {
            var timer = new Timer { at = (scaled ? Time.timeValue : Time.realtime) + seconds, scaled = scaled, action = action };
            timers.Add(timer);
            return timer;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void ComponentAdded(Component component)
        {
            if (suspended > 0 || !component.gameObject.activeInHierarchy) return;
            if (component is MonoBehaviour b) Enable(b);
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (suspended > 0) return;
            if (nowActive) Activate(go, true);
            else foreach (var t in Subtree(go.transform)) Deactivate(t.gameObject);
        }

        static void Activate(GameObject root, bool subtree)
        {
            foreach (var t in subtree ? Subtree(root.transform) : new List<Transform> { root.transform })
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (var c in t.gameObject.components.ToArray())
                {
                    if (c is MonoBehaviour b) Enable(b);
                    else if (c is Animator animator) animator.Play(null);
                }
            }
        }

        static void Enable(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled && !b.enabledState && b.gameObject.activeInHierarchy) { b.enabledState = true; Call(b, "OnEnable"); }
        }

        static void Deactivate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                if (c is Animator animator) animator.StopClips();
                if (!(c is MonoBehaviour b)) continue;
                StopCoroutines(b, null);
                if (b.enabledState) { b.enabledState = false; Call(b, "OnDisable"); }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var t in Subtree(go.transform))
                {
                    if (t.gameObject.activeInHierarchy) Deactivate(t.gameObject);
                    foreach (var c in t.gameObject.components.ToArray()) DestroyComponent(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.enabledState) { StopCoroutines(b, null); b.enabledState = false; Call(b, "OnDisable"); }
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
            if (c is Animator animator) animator.StopClips();
            c.destroyed = true;
        }

        /// <summary>Instantiate: a copy of the object with its children and components, their fields copied,
        /// references into the original pointing into the copy; the copy's root is named "…(Clone)".</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            var source = original is GameObject g ? g : ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy;
            suspended++;
            try
            {
                copy = CopyTree(source, parent, map);
                copy.name = source.name + "(Clone)";
                copy.transform.position = position ?? source.transform.position;
                copy.transform.rotation = rotation ?? source.transform.rotation;
                // Every instance field is copied, private and non-serialized ones included,
                // whereas Unity's Instantiate copies only the fields it serializes.
                foreach (var pair in map) if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            }
            finally { suspended--; }
            if (copy.activeInHierarchy) Activate(copy, true);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { layer = source.layer };
            copy.activeSelfValue = source.activeSelfValue;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components)
                if (!(c is Transform) && !c.destroyed) map[c] = copy.AddComponent(c.GetType());
            foreach (var child in source.transform.children.ToArray()) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform) return;
            for (var type = from.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
                    else if (value is IList || value is IDictionary) value = Activator.CreateInstance(value.GetType(), value);
                    if (!field.IsInitOnly) field.SetValue(to, value);
                    else if (value is IList list) { var target = (IList)field.GetValue(to); target.Clear(); foreach (var item in list) target.Add(item); }
                }
            }
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
        }

        static List<Transform> Subtree(Transform root)
        {
            var all = new List<Transform> { root };
            for (int i = 0; i < all.Count; i++) all.AddRange(all[i].children);
            return all;
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects)
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is MonoBehaviour b && b.enabled && b.awoken) list.Add(b);
            return list;
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine(owner, routine, methodName);
            if (!owner.gameObject.activeInHierarchy) { Errors.Add(new InvalidOperationException("Coroutine '" + methodName + "' couldn't be started because the game object '" + owner.name + "' is inactive")); return co; }
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (var co in coroutines)
                if (co.owner == owner && (methodName == null || co.methodName == methodName)) co.stopped = true;
        }

        static void Step(Coroutine co)
        {
            bool more = false;
            Guard(() => more = co.routine.MoveNext());
            if (!more) { co.stopped = true; return; }
            // Any yielded value other than WaitForSeconds, a nested coroutine included, resumes
            // after one frame here, whereas Unity waits for a nested coroutine to finish.
            var wait = co.routine.Current as WaitForSeconds;
            co.resumeAt = Time.timeValue + (wait == null ? 0 : wait.seconds);
            co.waitFrame = frameCount + 1;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name);
            return methods[(type, name)] = found;
        }

        static void Call(MonoBehaviour b, string message)
        {
            var method = FindMethod(b.GetType(), message);
            if (method != null && method.GetParameters().Length == 0) Guard(() => method.Invoke(b, null));
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Errors.Add(inner);
                Console.Error.WriteLine(inner);
            }
        }
    }
}
