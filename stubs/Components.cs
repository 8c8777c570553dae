// Stand-in for the Unity components, values and services that the game's scripts call. What a phone
// would show or play is printed, one line each.
using System;
using System.Collections.Generic;
using UnityEngine.Networking;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        /// <summary>
        /// Prints only x and y, unlike Unity's Vector3, which prints all three components.
        /// </summary>
        public override string ToString() => $"({x}, {y})";
    }

    public enum KeyCode
    {
        Escape = 27
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        FreezePositionX = 1,
        FreezeRotation = 4
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>No clips run: Play, or the host, makes a state current.</summary>
    public class Animator : Behaviour
    {
        public string state { get; private set; } = "";
        public void Play(string stateName) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        public AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) => name == state;
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public class Rigidbody2D : Component
    {
        public RigidbodyConstraints2D constraints;
    }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
    }

    public class ParticleEmitter : Component
    {
    }

    public static class RectTransformUtility
    {
        /// <summary>Screen point to the rectangle's local point; cam is left aside, as for an overlay canvas.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - rect.position;
            return true;
        }
    }

    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip.name);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 1/32 second, unlike Unity, where it is the measured length of the last frame.
        /// Host.Run turns seconds into frames by it, so wait 1 runs 32 frames.
        /// </summary>
        public static float deltaTime => 1f / 32;
    }

    public static class Input
    {
        internal static KeyCode? key;
        internal static Vector3? pointer;
        public static bool GetKey(KeyCode code) => key == code;
        public static bool GetMouseButton(int button) => button == 0 && pointer != null;
        public static Vector3 mousePosition => pointer ?? default;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which writes the preferences to disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitting?.Invoke();
        }
    }

    /// <summary>A GET of url; the frame loop waits for its answer where a routine yields it.</summary>
    public class WWW
    {
        internal readonly UnityWebRequest request;
        public WWW(string url) { request = new UnityWebRequest(url); }
        public string text => request.text;
        public string error => request.error;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Host.activeScene };
    }
}

namespace UnityEngine.Networking
{
    /// <summary>One real HTTP GET, answered on a worker thread.</summary>
    public class UnityWebRequest
    {
        static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly System.Threading.Tasks.Task<string> answer;

        public UnityWebRequest(string url) { answer = client.GetStringAsync(url); }

        public string text => answer.IsCompletedSuccessfully ? answer.Result : null;
        public string error => answer.IsCompletedSuccessfully ? null : answer.Exception?.InnerException?.Message ?? "no answer";

        internal void Wait() => ((IAsyncResult)answer).AsyncWaitHandle.WaitOne();
    }
}
