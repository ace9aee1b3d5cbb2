// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement): objects, components,
// the script life cycle, game time, coroutines, PlayerPrefs and scene loads, written from the calls
// in src/. Engine is the stand-in's own: the host runs frames and builds scenes through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal bool dead
        {
            get { return destroyed || (this is Component c && c.gameObject.destroyed); }
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.dead;
            bool bNull = (object)b == null || b.dead;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && dead;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Destruction happens at once here, while Unity delays it to the end of the frame. The
        /// object also leaves the engine's list, so Find and the frame loop stop seeing it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            Engine.objects.Remove(obj as GameObject);
        }

        /// <summary>
        /// Only a GameObject is accepted here, while Unity also takes a component and keeps its
        /// object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool kept;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf
        {
            get { return active; }
        }

        // Turning an object on wakes its behaviours the first time and enables them each time.
        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            // Turning an object off calls no OnDisable in this stub, unlike Unity. OnEnable also
            // runs here on a script whose enabled is false.
            active = value;
            if (value)
            {
                foreach (Component c in components.ToArray())
                {
                    (c as MonoBehaviour)?.Wake();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (active)
            {
                (c as MonoBehaviour)?.Wake();
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        internal List<Component> Components()
        {
            return new List<Component>(components);
        }

        // Finds an object that is on, as Unity does.
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name && o.active);
        }

        // Calls the named method, whatever its access, on every script of this object.
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently here, while Unity's SendMessage logs
            // an error by default when nothing receives it.
            foreach (Component c in components.ToArray())
            {
                (c as MonoBehaviour)?.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it calls neither OnEnable nor OnDisable, as Unity's
        /// property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awake, started;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        internal void Frame(string step)
        {
            if (dead || !gameObject.activeSelf || !enabled)
            {
                return;
            }
            if (step == "Start" && !started)
            {
                started = true;
                Call("Start");
            }
            else if (step == "Update" && started)
            {
                Call("Update");
            }
        }

        internal void Call(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
            }
        }

        // Runs the routine to its first yield now; the rest waits in game time.
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { owner = this, steps = routine });
        }

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(Later(methodName, time));
        }

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers)
        {
            // Angles are added as they stand, without Unity's quaternion rotation or wrapping into
            // 0 to 360.
            eulerAngles = eulerAngles + eulers;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            // isPlaying stays true once set here, while in Unity it turns false when the clip
            // ends.
            isPlaying = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Random
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // No browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    // Kept in memory for the run of the process.
    public static class PlayerPrefs
    {
        public static void SetInt(string key, int value)
        {
            Engine.prefs[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Engine.prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Engine.prefs[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Engine.prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Engine.prefs.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Engine.prefs.Clear();
        }
    }

    // The stand-in's own: the frame loop, game time and the host's scene builder.
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double due;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        public static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        // Builds the named scene's objects; set by the host.
        public static Action<string> SceneBuilder;

        internal static void Resume(Routine r)
        {
            routines.Remove(r);
            if (!r.owner.dead && r.steps.MoveNext())
            {
                r.due = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
                r.frame = frame;
                routines.Add(r);
            }
        }

        // Runs frames of 1/60 s for the given time. Game time runs at Time.timeScale.
        public static void RunFrames(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 60); n > 0; n--)
            {
                frame++;
                foreach (string step in new[] { "Start", "Update" })
                {
                    foreach (GameObject o in objects.ToArray())
                    {
                        foreach (Component c in o.Components())
                        {
                            (c as MonoBehaviour)?.Frame(step);
                        }
                    }
                }
                time += Time.timeScale / 60.0;
                foreach (Routine r in routines.ToArray())
                {
                    if (r.frame < frame && time >= r.due - 1e-6)
                    {
                        Resume(r);
                    }
                }
            }
        }

        internal static void LoadScene(string sceneName)
        {
            foreach (GameObject o in objects.ToArray())
            {
                if (!o.kept)
                {
                    Object.Destroy(o);
                }
            }
            SceneBuilder(sceneName);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The load is finished before this returns and nothing is returned, unlike Unity, where
        /// the load runs over later frames and an AsyncOperation is returned.
        /// </summary>
        public static void LoadSceneAsync(string sceneName)
        {
            Console.WriteLine("LoadScene " + sceneName);
            Engine.LoadScene(sceneName);
        }
    }
}
