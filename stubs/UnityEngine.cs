// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI): only the members that the
// game's scripts call, plus Host, the few calls with which a host program builds scenes and runs frames.
// Nothing is drawn or played: art and sound are blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null and for a destroyed object, as Unity's objects test.</summary>
        public static implicit operator bool(Object obj)
        {
            return (object)obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Clones the GameObject (or the component's GameObject) with its children and components into the
        /// running scene. References that lead inside the original point at the clone's own parts.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Clone(source, null, map).name = source.name + "(Clone)";
            foreach (Object copy in map.Values)
            {
                for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object inside, value = field.GetValue(copy) as Object;
                        if ((object)value != null && map.TryGetValue(value, out inside))
                        {
                            field.SetValue(copy, inside);
                        }
                    }
                }
            }
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { active = source.active };
            map[source] = copy;
            copy.components.Clear();
            foreach (Component part in source.components)
            {
                var partCopy = (Component)part.MemberwiseClone();
                partCopy.gameObject = copy;
                copy.components.Add(partCopy);
                map[part] = partCopy;
                var script = partCopy as MonoBehaviour;
                if (script != null)
                {
                    script.started = false;
                }
            }
            copy.transform = (Transform)map[source.transform];
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = null;
            copy.transform.SetParent(parent, false);
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        /// <summary>Ends the object at once: its scripts stop and its coroutines end. Twice is harmless.</summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
            {
                return;
            }
            obj.destroyed = true;
            var gameObject = obj as GameObject;
            if (gameObject == null)
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
            else
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                foreach (Component part in gameObject.components)
                {
                    part.destroyed = true;
                }
                gameObject.transform.SetParent(null, false);
                Host.scene.Remove(gameObject);
            }
            Host.EndRoutines();
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;

        /// <summary>A new GameObject joins the running scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public Transform transform { get; internal set; }

        public bool activeSelf
        {
            get { return active; }
        }

        internal bool activeInHierarchy
        {
            get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            Host.EndRoutines();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>A Transform added (such as a RectTransform on a new object) takes the old one's place.</summary>
        public Component AddComponent(Type type)
        {
            var part = (Component)Activator.CreateInstance(type, true);
            part.gameObject = this;
            if (part is Transform)
            {
                components.Remove(transform);
                transform = (Transform)part;
            }
            components.Add(part);
            return part;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield at once; the frame resumes it when its wait is over.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new Host.Routine { owner = this, steps = routine };
            Host.routines.Add(running);
            Host.Step(running);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Positions have no rotation or scale: a world position is the parent's plus the local one.</summary>
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;

        public Transform parent
        {
            get { return parentTransform; }
        }

        public Vector3 position
        {
            get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
            if (worldPositionStays)
            {
                localPosition = parent ? world - parent.position : world;
            }
        }

        public void Translate(float x, float y, float z)
        {
            localPosition = localPosition + new Vector3(x, y, z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin, anchorMax, pivot;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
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

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera rendering right now; null outside rendering.</summary>
        public static Camera current { get; internal set; }
    }

    public class Animator : Behaviour
    {
    }

    /// <summary>Plays nothing: there is no sound here.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }

    /// <summary>Resumes once scaled time has moved on by the given seconds.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        internal static double now;

        /// <summary>Both are kept across scene loads.</summary>
        public static float timeScale = 1;

        public static float time
        {
            get { return (float)now; }
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? down;

        /// <summary>True during the one frame after the host presses the key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Screen
    {
        /// <summary>The stand-in screen's height in pixels.</summary>
        public static int height
        {
            get { return 800; }
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>The index in the host's build list.</summary>
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame. A name not in the build list loads nothing.</summary>
        public static void LoadLevel(string name)
        {
            int index = Array.IndexOf(Host.levels, name);
            if (index < 0)
            {
                Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            LoadLevel(index);
        }

        public static void LoadLevel(int index)
        {
            Host.pending = index;
        }

        public static void Quit()
        {
            Host.HasQuit = true;
        }

        /// <summary>There is no browser here: it prints the address.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }
    }

    /// <summary>Kept in a file that the host names; every change is written at once. A missing key reads 0 or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split(new[] { '\t' }, 2);
                    values[pair[0]] = pair[1];
                }
            }
        }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(GetString(key), out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + pair.Value));
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    public static class Mathf
    {
        static readonly int[] permutation = Shuffled();

        static int[] Shuffled()
        {
            var random = new System.Random(0);
            int[] order = Enumerable.Range(0, 256).OrderBy(i => random.Next()).ToArray();
            return order.Concat(order).ToArray();
        }

        /// <summary>2-D gradient noise in 0..1.</summary>
        public static float PerlinNoise(float x, float y)
        {
            int cellX = (int)Math.Floor(x) & 255, cellY = (int)Math.Floor(y) & 255;
            x -= (float)Math.Floor(x);
            y -= (float)Math.Floor(y);
            float u = x * x * x * (x * (x * 6 - 15) + 10), v = y * y * y * (y * (y * 6 - 15) + 10);
            int a = permutation[cellX] + cellY, b = permutation[cellX + 1] + cellY;
            float bottom = Lerp(Gradient(permutation[a], x, y), Gradient(permutation[b], x - 1, y), u);
            float top = Lerp(Gradient(permutation[a + 1], x, y - 1), Gradient(permutation[b + 1], x - 1, y - 1), u);
            return Lerp(0, 1, (Lerp(bottom, top, v) + 1) / 2);
        }

        static float Gradient(int hash, float x, float y)
        {
            return ((hash & 1) == 0 ? x : -x) + ((hash & 2) == 0 ? y : -y);
        }

        /// <summary>t is clamped to 0..1.</summary>
        public static float Lerp(float a, float b, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            return a + (b - a) * t;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The top is excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    /// <summary>
    /// The host's part of the engine: it names the build list, the scene builder and the prefs file,
    /// keeps prefabs out of the running scene, presses keys and runs frames.
    /// </summary>
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double at;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static string[] levels;
        internal static int? pending;
        static Action<string> build;

        public static bool HasQuit { get; internal set; }

        /// <summary>The running scene's objects, oldest first, children included.</summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return scene.ToArray(); }
        }

        /// <summary>The running scripts, in the order of their objects.</summary>
        public static IEnumerable<MonoBehaviour> Scripts
        {
            get { return Running<MonoBehaviour>(); }
        }

        /// <summary>Starts anew: time, time scale and volume reset, prefs read from the file, scene 0 built.</summary>
        public static void Begin(string[] buildList, Action<string> builder, string prefsFile)
        {
            levels = buildList;
            build = builder;
            HasQuit = false;
            Time.now = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.Open(prefsFile);
            Load(0);
        }

        /// <summary>Takes the object and its children out of the running scene: they neither run nor go with a load.</summary>
        public static void Prefab(GameObject prefab)
        {
            scene.Remove(prefab);
            foreach (Transform child in prefab.transform.children)
            {
                Prefab(child.gameObject);
            }
        }

        public static void Press(KeyCode key)
        {
            Input.down = key;
        }

        /// <summary>Runs one frame; true when it ended with a scene load.</summary>
        public static bool Frame()
        {
            foreach (MonoBehaviour script in Running<MonoBehaviour>())
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Running<MonoBehaviour>())
            {
                if (script.started && Runs(script))
                {
                    Call(script, "Update");
                }
            }
            Time.now += Time.timeScale / 60.0;
            foreach (Routine routine in routines.ToArray())
            {
                if (routines.Contains(routine) && Time.now >= routine.at - 1e-9)
                {
                    Step(routine);
                }
            }
            foreach (Camera camera in Running<Camera>())
            {
                Camera.current = camera;
                foreach (MonoBehaviour script in Running<MonoBehaviour>())
                {
                    Call(script, "OnWillRenderObject");
                }
            }
            Camera.current = null;
            Input.down = null;
            if (pending == null)
            {
                return false;
            }
            Load(pending.Value);
            return true;
        }

        static void Load(int index)
        {
            pending = null;
            foreach (GameObject gameObject in scene.ToArray())
            {
                Object.Destroy(gameObject);
            }
            Application.loadedLevel = index;
            Application.loadedLevelName = levels[index];
            build(levels[index]);
        }

        static List<T> Running<T>() where T : Behaviour
        {
            return scene.SelectMany(gameObject => gameObject.components.OfType<T>()).Where(Runs).ToList();
        }

        static bool Runs(Behaviour behaviour)
        {
            return behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>Calls the script's method of that name, private or not, if it has one.</summary>
        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                if (found != null)
                {
                    found.Invoke(script, null);
                }
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            var wait = routine.steps.Current as WaitForSeconds;
            routine.at = Time.now + (wait == null ? 0 : wait.seconds);
        }

        /// <summary>A coroutine ends with its object, destroyed or made inactive.</summary>
        internal static void EndRoutines()
        {
            routines.RemoveAll(routine => !routine.owner || !routine.owner.gameObject.activeInHierarchy);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite overrideSprite;
    }

    public class Button : Behaviour
    {
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }
}
