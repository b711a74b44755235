// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement,
// UnityEngine.Analytics): only the members the game's scripts call, plus Engine, which plays the
// part of the Unity player's loop for the example host. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// The cast throws for a Component, while Unity accepts one and keeps that component's
        /// GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).persistent = true;
        }
    }

    public class GameObject : Object
    {
        internal bool persistent;
        bool active = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// Activating calls no Awake; Unity runs Awake the first time an object becomes active, so
        /// here a script added while its object was hidden never wakes.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            if (active)
            {
                Engine.Call(component, "Awake");
            }
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    /// <summary>The player's loop: Start once before the first Update, Update each frame, scene loads at frame end.</summary>
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        /// <summary>Makes a loaded scene's objects, as the scene file would.</summary>
        public static Action<string> SceneBuilder;
        internal static string activeScene = "";
        internal static string pendingScene;

        /// <summary>Runs one frame of the given real length; true when it loaded a scene.</summary>
        public static bool Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts())
            {
                Call(script, "Update");
            }
            if (pendingScene == null)
            {
                return false;
            }
            Objects.RemoveAll(o => !o.persistent);
            activeScene = pendingScene;
            pendingScene = null;
            SceneBuilder(activeScene);
            return true;
        }

        static List<MonoBehaviour> Scripts()
        {
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        internal static void Call(Component component, string message)
        {
            for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(component, null);
                    return;
                }
            }
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>Every clip played, in order.</summary>
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip);
        }
    }

    public class Animator : Component
    {
        public Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Random
    {
        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Resources
    {
        /// <summary>Resources/path.png beside the program gives an asset of that name; no file gives null.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
            {
                return null;
            }
            return new T { name = Path.GetFileName(path) };
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        LinuxPlayer
    }

    public static class Application
    {
        /// <summary>The folder that the setting QUIZ_SAVE_DIR names, else the working folder.</summary>
        public static string persistentDataPath
        {
            get { return Environment.GetEnvironmentVariable("QUIZ_SAVE_DIR") ?? Directory.GetCurrentDirectory(); }
        }

        public static RuntimePlatform platform
        {
            get
            {
                // Any system other than macOS or Windows reports LinuxPlayer, so IPhonePlayer is
                // never returned.
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions Fields = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Writes public fields and public properties; Unity's JsonUtility writes public fields and
        /// fields marked SerializeField, never properties.
        /// </summary>
        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), Fields);
        }

        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, Fields);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Goes to standard output, mixed with the host's screen lines; Unity writes it to its log.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = new Color { a = 1 };
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene };
        }

        /// <summary>Takes effect when the frame ends.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}

namespace UnityEngine.Analytics
{
    /// <summary>ButtonController imports this namespace and uses nothing from it.</summary>
    public static class Analytics
    {
    }
}
