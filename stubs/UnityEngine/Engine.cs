// Stand-in for what the Unity engine does with the scripts' objects: the scene, the callbacks
// (OnEnable/OnDisable, Start, FixedUpdate, Update, triggers, OnLevelWasLoaded), frames of
// 0.02 s, Instantiate and scene loading. The start (example/) builds the scenes and calls it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// The scene's objects in the order they were made.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// While set, new objects are assets: outside every scene, given no callbacks.
        /// </summary>
        public static bool makingAssets;

        /// <summary>
        /// Builds scene N; the start sets it.
        /// </summary>
        public static Action<int> build;

        /// <summary>
        /// Counts scene loads.
        /// </summary>
        public static int loads;

        static bool loading;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Join(GameObject o)
        {
            if (makingAssets) return;
            o.inScene = true;
            scene.Add(o);
        }

        /// <summary>
        /// Takes the object and its children out of the scene.
        /// </summary>
        internal static void Remove(GameObject o)
        {
            o.transform.parent = null;
            Leave(o);
        }

        static void Leave(GameObject o)
        {
            o.inScene = false;
            scene.Remove(o);
            foreach (Transform child in o.transform.children) Leave(child.gameObject);
        }

        /// <summary>
        /// Calls OnEnable or OnDisable on the behaviours of o and its children whose state changed.
        /// </summary>
        internal static void Sync(GameObject o)
        {
            if (!o.inScene || loading) return;
            bool active = o.activeInHierarchy;
            foreach (Component c in o.components.ToArray())
            {
                if (c is Behaviour b && b.awake != (active && b.enabled))
                {
                    b.awake = !b.awake;
                    Call(b, b.awake ? "OnEnable" : "OnDisable");
                }
            }
            foreach (Transform child in o.transform.children.ToArray()) Sync(child.gameObject);
        }

        /// <summary>
        /// Destroys the scene's objects and its skybox setting and has the start build scene N; the
        /// objects' callbacks begin once it is built.
        /// </summary>
        public static void Load(int index)
        {
            foreach (GameObject o in scene) o.inScene = false;
            scene.Clear();
            RenderSettings.skybox = null;
            SceneManager.active = index;
            loading = true;
            try { build(index); }
            finally { loading = false; }
            foreach (GameObject o in scene.ToArray()) Sync(o);
            loads++;
        }

        /// <summary>
        /// Start once before a behaviour's first update, then FixedUpdate and Update on the enabled
        /// behaviours of active objects; a scene asked for during the frame loads at its end.
        /// </summary>
        public static void Frame()
        {
            bool more = true;
            while (more)
            {
                more = false;
                foreach (Behaviour b in Running())
                {
                    if (!b.started && Runs(b))
                    {
                        b.started = more = true;
                        Call(b, "Start");
                    }
                }
            }
            foreach (Behaviour b in Running()) if (b.started && Runs(b)) Call(b, "FixedUpdate");
            foreach (Behaviour b in Running()) if (b.started && Runs(b)) Call(b, "Update");
            LoadPending();
        }

        /// <summary>
        /// Loads the scene that SceneManager.LoadScene asked for, tells its objects, and runs its
        /// first frame.
        /// </summary>
        static void LoadPending()
        {
            int index = SceneManager.pending;
            if (index < 0) return;
            SceneManager.pending = -1;
            Load(index);
            foreach (Behaviour b in Running()) Call(b, "OnLevelWasLoaded", index);
            Frame();
        }

        /// <summary>
        /// other enters target's trigger.
        /// </summary>
        public static void Trigger(GameObject target, Collider other)
        {
            foreach (Component c in target.components.ToArray())
            {
                if (c is Behaviour b && Runs(b))
                {
                    Call(b, "OnTriggerEnter", other);
                    Call(b, "OnTriggerStay", other);
                }
            }
        }

        static bool Runs(Behaviour b)
        {
            return b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;
        }

        static List<Behaviour> Running()
        {
            List<Behaviour> running = new List<Behaviour>();
            foreach (GameObject o in scene.ToArray())
            {
                if (!o.activeInHierarchy) continue;
                foreach (Component c in o.components)
                {
                    if (c is Behaviour b && b.enabled) running.Add(b);
                }
            }
            return running;
        }

        /// <summary>
        /// Calls the behaviour's method of that name, if it has one; an exception is printed, as
        /// the engine logs it, and the frame goes on.
        /// </summary>
        static void Call(Behaviour b, string name, params object[] args)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = method;
            }
            if (method == null || method.GetParameters().Length != args.Length) return;
            try
            {
                method.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("exception in " + type.Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        /// <summary>
        /// Instantiate: copies the object with its children and components into the scene.
        /// References inside the copy point at the copy's own parts; references to anything else
        /// stay shared. Public fields are copied, as the engine serializes them.
        /// </summary>
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(original, null, map);
            root.name = original.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (!(pair.Key is Component from) || from is Transform) continue;
                Component to = (Component)pair.Value;
                foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
            Sync(root);
            return root;
        }

        static GameObject CopyTree(GameObject o, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(o.name);
            copy.tag = o.tag;
            if (!o.activeSelf) copy.SetActive(false);
            copy.transform.parent = parent;
            copy.transform.position = o.transform.position;
            copy.transform.eulerAngles = o.transform.eulerAngles;
            map[o] = copy;
            map[o.transform] = copy.transform;
            foreach (Component c in o.components)
            {
                if (c is Transform) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType());
                made.gameObject = copy;
                copy.components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in o.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value != null && map.TryGetValue(value, out object mapped) ? mapped : value;
        }
    }
}
