// Stand-in for the Unity engine's objects and frame loop: plain C#, no rendering, physics or clips.
// Host is what the console player calls in place of Unity's own player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChartboostSDK;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Puts a clone of original, with copies of its components, into the scene.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            // Only the object's own components are copied, unlike Unity, which clones its children
            // too.
            foreach (var component in original.components)
            {
                copy.Attach(component.Copy());
            }
            Host.Enter(copy);
            return copy;
        }

        /// <summary>Removes the object from the scene at the end of the frame.</summary>
        public static void Destroy(GameObject obj)
        {
            Host.doomed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene;

        /// <summary>Made while a scene is built, the object belongs to it; made otherwise, it is an
        /// asset (a prefab) that only Instantiate puts into a scene.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            foreach (var type in components.Where(type => type != typeof(RectTransform)))
            {
                Attach((Component)Activator.CreateInstance(type));
            }
            // Outside a build the object stays out of the scene, unlike Unity, where a new
            // GameObject always joins the active scene.
            if (Host.building)
            {
                Host.Enter(this);
            }
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Host.WakeAll();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = Attach(new T());
            Host.WakeAll();
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        /// <summary>
        /// Adds the position only and ignores scale and rotation, unlike Unity's TransformPoint.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) => position + point;
    }

    public class RectTransform : Transform
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }

        public static void print(object message) => Console.WriteLine(message);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Call { target = this, method = methodName, due = Host.time + time, repeat = repeatRate });
        }

        /// <summary>Runs the routine to its first yield now; the frame loop steps it on.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new Host.Routine { owner = this, steps = routine };
            if (Host.Step(running))
            {
                Host.routines.Add(running);
            }
        }
    }

    public class Collision2D
    {
        public Transform transform { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The host's side of the engine: the frame loop, scene loads, contacts and input.</summary>
    public static class Host
    {
        internal class Call { public MonoBehaviour target; public string method; public float due, repeat; }
        internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public float due; }

        const float Slack = 1e-4f;
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        internal static bool building;
        internal static float time;
        internal static int frame;
        internal static string activeScene = "", pendingScene;

        /// <summary>The objects of the active scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> objects => scene;

        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        /// <summary>Starts afresh: no scene, no builders, no stored preferences, no cached ads.</summary>
        public static void Reset()
        {
            Unload();
            builders.Clear();
            activeScene = "";
            pendingScene = null;
            time = 0;
            frame = 0;
            PlayerPrefs.values.Clear();
            Chartboost.cached.Clear();
        }

        /// <summary>Runs seconds' worth of frames.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>Runs one frame, with key held and the mouse button held at pointer when given.</summary>
        public static void Frame(KeyCode? key = null, Vector3? pointer = null)
        {
            Input.key = key;
            Input.pointer = pointer;
            foreach (var behaviour in Live().Where(behaviour => !behaviour.started))
            {
                if (Alive(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var behaviour in Live().Where(behaviour => behaviour.started))
            {
                if (Alive(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (var call in invokes.ToList())
            {
                if (!call.target.gameObject.inScene)
                {
                    invokes.Remove(call);
                }
                else if (time >= call.due - Slack)
                {
                    Send(call.target, call.method);
                    call.due += call.repeat;
                    if (call.repeat <= 0)
                    {
                        invokes.Remove(call);
                    }
                }
            }
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame < frame && time >= routine.due - Slack && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
            foreach (var gone in doomed)
            {
                scene.Remove(gone);
                gone.inScene = false;
            }
            doomed.Clear();
            if (pendingScene != null)
            {
                Load(pendingScene);
            }
            Input.key = null;
            Input.pointer = null;
            frame++;
            time += Time.deltaTime;
        }

        /// <summary>Begins a contact: each side's scripts get OnCollisionEnter2D with the other, if both
        /// are active in the hierarchy and neither has a disabled BoxCollider2D.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            // Neither side needs a Rigidbody2D, unlike Unity, where collision messages need one on
            // at least one of the two objects.
            if (CanTouch(a) && CanTouch(b) && contacts.Add((a, b)))
            {
                Collide(a, "OnCollisionEnter2D", b);
                Collide(b, "OnCollisionEnter2D", a);
            }
        }

        /// <summary>Ends a contact that began: each side's scripts get OnCollisionExit2D.</summary>
        public static void Untouch(GameObject a, GameObject b)
        {
            if (contacts.Remove((a, b)))
            {
                Collide(a, "OnCollisionExit2D", b);
                Collide(b, "OnCollisionExit2D", a);
            }
        }

        static bool CanTouch(GameObject go) => go.activeInHierarchy && go.GetComponent<BoxCollider2D>()?.enabled != false;

        static void Collide(GameObject go, string message, GameObject other)
        {
            foreach (var behaviour in go.GetComponents<MonoBehaviour>())
            {
                Send(behaviour, message, new Collision2D { transform = other.transform });
            }
        }

        internal static void Enter(GameObject go)
        {
            go.inScene = true;
            scene.Add(go);
            WakeAll();
        }

        /// <summary>Awake for every script that has come alive on an active object; none while a
        /// scene is built, so that its settings are in place first.</summary>
        internal static void WakeAll()
        {
            if (building)
            {
                return;
            }
            foreach (var behaviour in scene.ToList().Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<MonoBehaviour>()))
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Send(behaviour, "Awake");
                }
            }
        }

        /// <summary>Steps a routine to its next yield; false once it has ended.</summary>
        internal static bool Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                return false;
            }
            routine.frame = frame;
            // A yielded WWW blocks the whole frame loop until its answer comes, unlike Unity,
            // which keeps running frames while the request is in flight.
            routine.due = routine.steps.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            (routine.steps.Current as WWW)?.request.Wait();
            return true;
        }

        static List<MonoBehaviour> Live() => scene.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();

        static bool Alive(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static void Send(Component target, string method, params object[] args)
        {
            var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null && found.GetParameters().Length == args.Length)
            {
                found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        static void Unload()
        {
            foreach (var go in scene)
            {
                go.inScene = false;
            }
            scene.Clear();
            invokes.Clear();
            routines.Clear();
            contacts.Clear();
            doomed.Clear();
        }

        static void Load(string sceneName)
        {
            pendingScene = null;
            Unload();
            activeScene = sceneName;
            Console.WriteLine("scene: " + sceneName);
            building = true;
            if (builders.TryGetValue(sceneName, out var build))
            {
                build();
            }
            else
            {
                Console.WriteLine("scene " + sceneName + " has no builder: it loads empty");
            }
            building = false;
            WakeAll();
        }
    }
}
