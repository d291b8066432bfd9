// Stand-in for the Unity engine's player loop and scene loading: the part of the engine stand-in
// that a host drives. The host names the build list, builds each scene's objects when asked, steps
// frames and sends contacts; everything else here is what Unity does between the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each Step advances real time by exactly 1/60 s. Unity's frame time varies from frame to
        /// frame.
        /// </summary>
        public const float FrameSeconds = 1f / 60f;
        public const float BlankSeconds = 3f; // how long a blank clip lasts

        public static TextWriter Out = Console.Out;
        public static string[] BuildList = new string[0];
        public static Action<string> Builder = name => { };

        static readonly List<GameObject> world = new List<GameObject>();
        static readonly List<GameObject> built = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static object pendingScene;
        internal static Scene scene;
        internal static int frame;
        internal static float time, realtime;
        internal static System.Random random = new System.Random(0);
        internal static bool building, quit;

        public static IEnumerable<GameObject> Live => world.ToArray();
        public static bool HasQuit => quit;
        public static IDictionary<string, object> Prefs => ObscuredPrefs.Values;

        // A fresh start: no objects, no time passed, prefs read again from PREFS_FILE, nobody signed
        // in to the game services.
        public static void Reset(int seed)
        {
            foreach (GameObject g in world.ToArray()) DestroyNow(g);
            coroutines.Clear();
            doomed.Clear();
            pendingScene = null;
            scene = default;
            frame = 0;
            time = realtime = 0f;
            Time.timeScale = 1f;
            random = new System.Random(seed);
            quit = false;
            ObscuredPrefs.Forget();
            NPBinding.GameServices.Forget();
        }

        public static void Print(string kind, string text) => Out.WriteLine("[" + kind + "] " + text);

        internal static void Register(GameObject g)
        {
            world.Add(g);
            if (building) built.Add(g);
        }

        // An object that scenes hold as a template to instantiate: not live, never found or updated.
        public static GameObject Prefab(string name)
        {
            GameObject g = new GameObject(name);
            world.Remove(g);
            return g;
        }

        // Gives the named GameObject fields of a script hidden placeholders, as an editor leaves them.
        public static void Hidden(Component holder, params string[] fields)
        {
            foreach (string f in fields)
            {
                GameObject g = new GameObject(f) { owner = holder.gameObject, active = false };
                holder.GetType().GetField(f).SetValue(holder, g);
            }
        }

        internal static void Shown(GameObject g, bool active)
        {
            if (building) return;
            Print(active ? "show" : "hide", g.name);
            if (active && g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Wake(c);
        }

        internal static void Wake(Component c)
        {
            if (c.awoken || !(c is MonoBehaviour)) return;
            c.awoken = true;
            Send(c, "Awake");
        }

        // Calls a script's message by name, private too; an exception is printed and play goes on.
        static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = Method(c.GetType(), message, args.Length);
            if (m is null) return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Print("error", c.GetType().Name + "." + message + ": " + Describe(e.InnerException));
            }
        }

        static string Describe(Exception e) =>
            e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();

        static MethodInfo Method(Type type, string name, int maxArgs)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found != null && found.GetParameters().Length <= maxArgs ? found : null;
            for (Type t = type; t != null && found is null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name).OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            }
            methods[(type, name)] = found;
            return Method(type, name, maxArgs);
        }

        // A body enters the triggers of target, as a physics contact would report it.
        public static void Trigger(GameObject target, GameObject body)
        {
            Collider2D collider = body.GetComponent<Collider2D>() ?? body.AddComponent<Collider2D>();
            // OnTriggerEnter2D goes only to the target's scripts, with no collider, trigger flag
            // or Rigidbody2D required on the target. Unity sends the message to both objects and
            // needs a trigger collider and a rigidbody.
            foreach (Component c in target.components.ToArray()) Send(c, "OnTriggerEnter2D", collider);
        }

        public static void Collide(GameObject target, GameObject body)
        {
            Collision2D collision = new Collision2D { gameObject = body };
            // As with Trigger, only the target hears OnCollisionEnter2D here, while Unity informs
            // both objects.
            foreach (Component c in target.components.ToArray()) Send(c, "OnCollisionEnter2D", collision);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext())
                {
                    coroutines.Remove(co);
                    return;
                }
            }
            catch (Exception e)
            {
                coroutines.Remove(co);
                Print("error", co.owner.GetType().Name + " coroutine: " + Describe(e));
                return;
            }
            co.wait = co.routine.Current;
            co.frame = frame;
            co.until = co.wait is WaitForSeconds s ? time + s.seconds : co.wait is WaitForSecondsRealtime r ? realtime + r.seconds : 0f;
        }

        static bool Ready(Coroutine co) => co.frame < frame &&
            (co.wait is WaitForSeconds ? time >= co.until - 1e-4f : co.wait is WaitForSecondsRealtime ? realtime >= co.until - 1e-4f : true);

        internal static void DestroyLater(Object obj, float delay)
        {
            if (obj is null) return;
            doomed.Add(new KeyValuePair<Object, float>(obj, time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            if (!(obj is GameObject g)) return;
            world.RemoveAll(o => ReferenceEquals(o, g));
            foreach (Component k in g.components) k.destroyed = true;
            foreach (GameObject child in world.Where(o => ReferenceEquals(o.transform.parent, g.transform)).ToArray()) DestroyNow(child);
        }

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source is null) return (T)original.Copy();
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance)
            {
                [source] = copy,
                [source.transform] = copy.transform
            };
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            // Only the source's own components are copied, not its child objects. Unity's
            // Instantiate copies the whole hierarchy.
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component k = (Component)c.Copy();
                k.awoken = k.started = false;
                map[c] = copy.Attach(k);
            }
            foreach (Component k in copy.components)
                for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(k) is object v && map.TryGetValue(v, out object mapped)) f.SetValue(k, mapped);
            Print("spawn", copy.name);
            if (copy.activeInHierarchy) foreach (Component k in copy.components.ToArray()) Wake(k);
            return (T)map[original];
        }

        internal static void LoadLater(object sceneNameOrIndex) => pendingScene = sceneNameOrIndex;

        // Unloads every object that is not kept, builds the named scene and wakes its objects.
        public static void Load(object sceneNameOrIndex)
        {
            int index = sceneNameOrIndex is int i ? i : Array.IndexOf(BuildList, (string)sceneNameOrIndex);
            if (index < 0 || index >= BuildList.Length)
            {
                Print("error", "scene " + sceneNameOrIndex + " is not in the build list");
                return;
            }
            foreach (GameObject g in world.Where(g => !Kept(g)).ToArray()) DestroyNow(g);
            scene = new Scene(BuildList[index], index);
            Print("scene", scene.name);
            building = true;
            built.Clear();
            try
            {
                Builder(scene.name);
                foreach (Component c in built.ToArray().SelectMany(g => g.components).OfType<MonoBehaviour>()) Fill(c);
            }
            finally
            {
                building = false;
            }
            foreach (GameObject g in built.Where(g => world.Contains(g) && g.activeInHierarchy).ToArray())
                foreach (Component c in g.components.ToArray()) Wake(c);
        }

        static bool Kept(GameObject g) => g.kept || (!(g.owner is null) && Kept(g.owner)) ||
            (!(g.transform.parent is null) && Kept(g.transform.parent.gameObject));

        // Every empty public field of an engine type gets a blank placeholder named after it. A
        // scene fills a script early where another script shares its objects.
        public static void Fill(Component holder)
        {
            // Unity leaves an unassigned reference field null, and using it throws. Here each such
            // field gets a blank object instead.
            foreach (FieldInfo f in holder.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.FieldType.IsArray && IsEngineType(f.FieldType.GetElementType()))
                {
                    Array items = (Array)f.GetValue(holder) ?? Array.CreateInstance(f.FieldType.GetElementType(), 1);
                    for (int n = 0; n < items.Length; n++)
                        if (items.GetValue(n) is null) items.SetValue(Placeholder(holder, f.FieldType.GetElementType(), f.Name + "[" + n + "]"), n);
                    f.SetValue(holder, items);
                }
                else if (IsEngineType(f.FieldType) && f.GetValue(holder) is null)
                {
                    f.SetValue(holder, Placeholder(holder, f.FieldType, f.Name));
                }
            }
        }

        static bool IsEngineType(Type t) => typeof(Object).IsAssignableFrom(t) && t.Assembly == typeof(Object).Assembly && !t.IsAbstract;

        static Object Placeholder(Component holder, Type type, string name)
        {
            if (!typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
            {
                Object asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            GameObject g = new GameObject(name) { owner = holder.gameObject };
            if (type == typeof(GameObject)) return g;
            return type == typeof(Transform) ? g.transform : g.AddComponent(type);
        }

        // One frame of 1/60 s: Start where due, bodies moved, Update, coroutines, then the end of
        // the frame, where destroys and a requested scene load happen.
        public static void Step()
        {
            frame++;
            realtime += FrameSeconds;
            time += Time.deltaTime;
            // A script that a Start shows starts in the same frame, before any Update.
            for (Component[] due; (due = Behaviours().Where(Due).ToArray()).Length > 0;)
                foreach (Component c in due)
                    if (Due(c))
                    {
                        c.started = true;
                        Send(c, "Start");
                    }
            // Bodies move only by their velocity, once per frame, with no gravity and no contacts.
            // Unity's physics pulls dynamic bodies down under gravity in fixed steps and reports
            // contacts itself.
            foreach (GameObject g in world.Where(g => g.activeInHierarchy).ToArray())
                if (g.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                    g.transform.position = g.transform.position + (Vector3)body.velocity * Time.deltaTime;
            foreach (Component c in Behaviours())
                if (c.started && !c.destroyed && c.gameObject.activeInHierarchy) Send(c, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!coroutines.Contains(co)) continue;
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) coroutines.Remove(co);
                else if (Ready(co)) Advance(co);
            }
            EndOfFrame();
        }

        static bool Due(Component c) => c.awoken && !c.started && !c.destroyed && c.gameObject.activeInHierarchy;

        static Component[] Behaviours() => world.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();

        static void EndOfFrame()
        {
            KeyValuePair<Object, float>[] due = doomed.Where(d => d.Value <= time + 1e-4f).ToArray();
            doomed.RemoveAll(d => d.Value <= time + 1e-4f);
            foreach (KeyValuePair<Object, float> d in due) DestroyNow(d.Key);
            if (pendingScene is null) return;
            object next = pendingScene;
            pendingScene = null;
            Load(next);
            EndOfFrame();
        }
    }
}
