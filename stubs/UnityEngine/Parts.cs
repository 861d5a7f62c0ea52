// Stand-in for the Unity engine (not Unity): time, input, scenes, saved data, the camera, 2D physics
// and the components that the scripts use. Sprites and clips are blank named placeholders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float fixedDeltaTime => 0.02f;
        public static float timeScale { get; set; } = 1;
        public static float deltaTime => fixedDeltaTime * timeScale;
        public static float unscaledDeltaTime => fixedDeltaTime;
    }

    public static class Input
    {
        /// <summary>Set by the driver; a screen point is the world point.</summary>
        public static Vector3 mousePosition { get; set; }
        /// <summary>
        /// Only button 0 can ever read as pressed in this stub, while Unity reports any mouse
        /// button.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && Engine.held;
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.down;
        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.up;
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Application
    {
        /// <summary>Set by the driver: English and not reachable unless it says otherwise.</summary>
        public static SystemLanguage systemLanguage { get; set; }
        public static NetworkReachability internetReachability { get; set; }
        public static readonly List<string> openedURLs = new List<string>();
        public static int loadedLevel => Engine.loaded;
        public static void LoadLevel(int index) => Engine.LoadLater(index);
        public static void LoadLevel(string name) => Engine.LoadLater(name);
        /// <summary>
        /// This stub only records the address in openedURLs, unlike Unity, which asks the system to
        /// open it.
        /// </summary>
        public static void OpenURL(string url) => openedURLs.Add(url);

        internal static void Reset()
        {
            systemLanguage = SystemLanguage.English;
            internetReachability = NetworkReachability.NotReachable;
            openedURLs.Clear();
        }
    }

    /// <summary>Saved data, kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        static T Get<T>(string key, T defaultValue) => store.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetFloat(string key, float value) => store[key] = value;
        public static void SetString(string key, string value) => store[key] = value;
        public static void DeleteAll() => store.Clear();
    }

    /// <summary>The main camera looks along z from z = -10; a screen point is the world point.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, -10), Vector3.forward);
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, position.z - 10);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    /// <summary>
    /// Raycast ignores its direction argument here and only tests whether the origin lies within a
    /// collider's radius, while Unity casts along the direction.
    /// </summary>
    public static class Physics2D
    {
        /// <summary>Hits the first active, enabled collider that contains the origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
        {
            collider = Engine.Colliders().FirstOrDefault(c => (origin - (Vector2)c.transform.position).magnitude <= c.radius),
        };
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Animator : Behaviour { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    /// <summary>Keeps clip, volume and mute, and records what it played.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool mute;
        public bool isPlaying;
        public List<AudioClip> played = new List<AudioClip>();
        public void Play() { played.Add(clip); isPlaying = true; }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
        internal override Component Copy()
        {
            AudioSource copy = (AudioSource)base.Copy();
            copy.played = new List<AudioClip>();
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite, overrideSprite;
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        float current;
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }
}
