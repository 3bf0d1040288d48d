// A plain stand-in for the Unity engine, not the engine: the frame loop that the example drives,
// with time, physics, input, random numbers and saved settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The stand-in's own loop: builds the registered scenes and runs frames of 1/60 s.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static double time;
        internal static int frame;
        internal static int sceneToLoad = -1;
        static double fixedTime;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<int, string> sceneNames = new Dictionary<int, string>();
        static Dictionary<int, Action> sceneBuilds = new Dictionary<int, Action>();

        public static void AddScene(int index, string name, Action build)
        {
            sceneNames[index] = name;
            sceneBuilds[index] = build;
        }

        // Every object of the scene goes and the scene registered under index is built.
        public static void Load(int index)
        {
            // Unity would send OnDestroy to the old scene's scripts on unloading; here they are
            // simply dropped.
            roots.Clear();
            destroyed.Clear();
            touching.Clear();
            sceneBuilds[index]();
            Console.WriteLine("Scene " + index + " loaded: " + sceneNames[index]);
        }

        // A GameObject kept out of the scene: nothing finds or runs it until it is copied.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public static void Wait(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frame++;
            // Each frame lasts exactly 1/60 s times timeScale here, unlike Unity, where deltaTime
            // is the measured length of the previous frame.
            Time.deltaTime = Time.timeScale / 60f;
            time += Time.deltaTime;
            fixedTime += Time.deltaTime;
            while (fixedTime >= 0.02 - 1e-6)
            {
                fixedTime -= 0.02;
                Tick("FixedUpdate");
                Physics();
            }
            Tick("Update");
            foreach (MonoBehaviour script in Scripts())
            {
                RunCoroutines(script);
            }
            foreach (GameObject obj in destroyed)
            {
                obj.Detach();
            }
            destroyed.Clear();
            if (sceneToLoad >= 0)
            {
                int index = sceneToLoad;
                sceneToLoad = -1;
                Load(index);
            }
        }

        internal static List<GameObject> Active()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in roots)
            {
                root.AddActive(list);
            }
            return list;
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject obj in Active())
            {
                scripts.AddRange(obj.GetComponents<MonoBehaviour>());
            }
            return scripts;
        }

        static void Tick(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start", null);
                }
                // Of the per-frame messages, only Start, FixedUpdate and Update are sent here;
                // Unity also sends Awake, OnEnable and LateUpdate, which this stub never calls.
                Send(script, message, null);
            }
        }

        // A coroutine goes on once its wait is over, and never in the frame that it yielded.
        static void RunCoroutines(MonoBehaviour script)
        {
            foreach (Coroutine coroutine in script.coroutines.ToArray())
            {
                if (coroutine.frame < frame && time >= coroutine.wake - 1e-6 && !coroutine.Step())
                {
                    script.coroutines.Remove(coroutine);
                }
            }
        }

        static void Physics()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject obj in Active())
            {
                foreach (Component component in obj.components)
                {
                    if (component is Rigidbody2D body)
                    {
                        obj.transform.position = obj.transform.position + (Vector3)body.velocity * 0.02f;
                    }
                    if (component is Collider2D box)
                    {
                        colliders.Add(box);
                    }
                }
            }
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    // Any two overlapping boxes on different objects raise OnTriggerEnter2D here,
                    // whereas Unity needs a Rigidbody2D and a collider marked as a trigger; no
                    // OnTriggerStay2D or OnTriggerExit2D is ever sent.
                    if (a.gameObject == b.gameObject || !a.Overlaps(b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)) && !touching.Contains((b, a)))
                    {
                        entered.Add((a, b));
                    }
                }
            }
            touching = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                SendAll(a.gameObject, "OnTriggerEnter2D", b);
                SendAll(b.gameObject, "OnTriggerEnter2D", a);
            }
        }

        static void SendAll(GameObject obj, string message, object argument)
        {
            foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
            {
                Send(script, message, argument);
            }
        }

        // Finds the message by name, private or public, as the engine does.
        static void Send(MonoBehaviour script, string message, object argument)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, script.GetType().Name + "." + message);
            }
        }

        internal static void Report(Exception e, string where)
        {
            Console.WriteLine("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Input
    {
        // Screen pixels, set by the example; it starts at the centre of the 1000 x 1000 screen.
        public static Vector3 mousePosition = new Vector3(500, 500, 0);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 point = new Vector3((float)generator.NextDouble() * 2 - 1, (float)generator.NextDouble() * 2 - 1, (float)generator.NextDouble() * 2 - 1);
                    if (point.x * point.x + point.y * point.y + point.z * point.z <= 1)
                    {
                        return point;
                    }
                }
            }
        }
    }

    public static class Mathf
    {
        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }
    }

    /// <summary>
    /// Saved settings, kept as "key value" lines in a text file whose path the example sets.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();
        static string path;

        public static void Load(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int space = line.IndexOf(' ');
                if (space > 0)
                {
                    values[line.Substring(0, space)] = line.Substring(space + 1);
                }
            }
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            float value;
            if (!HasKey(key))
            {
                return defaultValue;
            }
            float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
            Save();
        }

        static string Get(string key)
        {
            string value;
            values.TryGetValue(key, out value);
            return value;
        }

        static void Set(string key, string value)
        {
            if (Get(key) == value)
            {
                return;
            }
            values[key] = value;
            // Every change writes the file at once here, whereas Unity keeps changes in memory
            // until PlayerPrefs.Save is called or the application quits.
            Save();
        }

        static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + " " + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }
}
