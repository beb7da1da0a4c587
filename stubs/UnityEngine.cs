// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// game's code and the console host call. It renders nothing; what the engine would show or do
// outside the game (a URL, a sound, a quit) is said through Debug.Log, which the host prints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new() { return (T) AddComponent(typeof(T)); }

        /// <summary>Adds the component and calls its Awake at once, as the engine does.</summary>
        public Component AddComponent(Type type)
        {
            var c = (Component) Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>Calls the named method on every component that has it, such as Start.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var c in components.ToList()) Call(c, methodName);
        }

        static void Call(Component c, string method)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null) m.Invoke(c, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position = Vector3.zero;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        public void SetParent(Transform p) { parent = p; position = p.position; }
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public class Sprite : Object
    {
    }

    /// <summary>A sound; here a blank placeholder with only a name.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("sound: " + clip.name + " plays");
        }

        public void Stop()
        {
            if (isPlaying) Debug.Log("sound: " + clip.name + " stops");
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip c) { Debug.Log("sound: " + c.name); }
    }

    public static class Resources
    {
        /// <summary>Art and sound are not here: every asset is a blank placeholder with its path's name.</summary>
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Log(message.ToString()); }
    }

    public static class Application
    {
        /// <summary>Every line that the engine says; the host prints them.</summary>
        public static event Action<string> logMessageReceived;
        public static event Action quitting;

        internal static void Log(string line) { if (logMessageReceived != null) logMessageReceived(line); }

        public static void OpenURL(string url) { Debug.Log("open URL: " + url); }

        public static void Quit()
        {
            Debug.Log("application quits");
            if (quitting != null) quitting();
        }
    }

    /// <summary>Values kept for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) ? (int) v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out var v) ? (float) v : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Dropdown : MonoBehaviour
    {
        public int value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>Records the scene that the code loads, says so and hands it to the host, which builds it.</summary>
    public static class SceneManager
    {
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static void LoadScene(string sceneName) { Load(new Scene { name = sceneName }); }
        public static void LoadScene(int sceneBuildIndex) { Load(new Scene { name = "#" + sceneBuildIndex }); }
        public static Scene GetActiveScene() { return active; }

        static void Load(Scene scene)
        {
            active = scene;
            Debug.Log("scene: " + scene.name + " loads");
            if (sceneLoaded != null) sceneLoaded(scene);
        }
    }
}
