// Stand-in for Unity's built-in components and services: they draw and play nothing, but keep
// what they are given so that the game's state can be read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => pressed.Contains(key);
        /// <summary>
        /// The same as GetKey in this stub; Unity's GetKeyDown is true only in the frame the key
        /// went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Debug
    {
        /// <summary>Exceptions that scripts threw and the engine caught, as Unity logs them.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static void Log(object message) => Console.WriteLine(message);
        internal static void LogException(Exception e)
        {
            Exceptions.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
        }
    }

    public enum SystemLanguage { English = 10, Turkish = 37 }

    public static class Application
    {
        /// <summary>UNITY_PERSISTENT_DATA_PATH points it elsewhere (tests use a fresh folder).</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unity-standin");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Unity reports the device's language; here it is Turkish for a Turkish current culture
        /// and English for every other.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "tr" ? SystemLanguage.Turkish : SystemLanguage.English;

        public static void Quit() => Engine.QuitRequested = true;
    }

    /// <summary>Kept in PlayerPrefs.txt in the persistent data folder, so settings last between starts.</summary>
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, int> values = new Dictionary<string, int>();

        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values
        {
            get
            {
                if (loadedFrom != File)
                {
                    loadedFrom = File;
                    values = System.IO.File.Exists(File)
                        ? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1], CultureInfo.InvariantCulture))
                        : new Dictionary<string, int>();
                }
                return values;
            }
        }

        static void Write() => System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) { Values[key] = value; Write(); }
        public static void DeleteAll() { Values.Clear(); Write(); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 96 here, whatever the display; Unity reports the screen's own value.
        /// </summary>
        public static float dpi => 96f;
    }

    public static class QualitySettings
    {
        public static int level { get; private set; }
        public static void SetQualityLevel(int index) => level = index;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    /// <summary>Resources.Load reads the Resources folder beside the program (UNITY_RESOURCES_PATH points it elsewhere).</summary>
    public static class Resources
    {
        static string Folder => Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH") is string p && p != ""
            ? p : Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path)
        {
            string file = Directory.Exists(Folder)
                ? Directory.GetFiles(Folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
            if (file == null) return null;
            string ext = Path.GetExtension(file).ToLowerInvariant();
            Object asset = ext == ".png" || ext == ".jpg" ? new Texture() : (Object)new TextAsset(System.IO.File.ReadAllText(file));
            asset.name = path;
            return asset;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    /// <summary>A real HTTP GET; done when the answer has come. text is the body, empty when the request failed.</summary>
    public sealed class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;

        public WWW(string url)
        {
            request = Task.Run(async () =>
            {
                try { return await client.GetStringAsync(url); }
                catch (Exception) { return ""; }
            });
        }

        internal bool isDone => request.IsCompleted;
        public string text => request.Result;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class Animator : Behaviour
    {
        public string state = "";
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public readonly List<string> triggers = new List<string>();
        public void Play(string stateName) => state = stateName;
        public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }
        public float pitch { get; set; } = 1f;
        public AudioClip clip { get; set; }
        public int timesPlayed { get; private set; }
        /// <summary>
        /// Only counts the call; nothing is heard and clip is not needed.
        /// </summary>
        public void Play() => timesPlayed++;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class ParticleSystem : Component
    {
        public int timesPlayed { get; private set; }
        public void Play() => timesPlayed++;
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        public Texture mainTexture { get; set; }
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        /// <summary>
        /// The same object as sharedMaterial here; Unity's material gives the renderer its own copy
        /// on first use, so changes here reach every renderer sharing it.
        /// </summary>
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }

    /// <summary>Its velocity moves its object each fixed step; there is no gravity and no collision detection.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { set => transform.rotation = value; }
    }

    public class Canvas : Behaviour
    {
        internal override bool NeedsRectTransform => true;
        /// <summary>Text layout is worked out when it is read, so there is nothing to rebuild.</summary>
        public static void ForceUpdateCanvases() { }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
        /// <summary>The scene loads at the end of the frame, as in Unity.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);
    }
}

namespace UnityEngine.Networking
{
    // src/ imports this namespace but calls nothing in it.
    static class NetworkingNamespace { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public int pixelDragThreshold { get; set; } = 10;
    }

    public class PointerEventData
    {
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
