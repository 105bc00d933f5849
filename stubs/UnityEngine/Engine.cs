// Stand-in for the Unity engine: the frame loop, 2D physics, time, input, assets and scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// Only these eight keys exist here, and the host parses commands against these names;
        /// Unity's KeyCode has many more members, with other numeric values.
        /// </summary>
        W, S, J, O, R, P, Space, Escape
    }

    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float fixedTime;
        public static float timeScale = 1f;

        public static float time
        {
            get { return (float)Engine.now; }
        }
    }

    public static class Input
    {
        internal static KeyCode[] down = new KeyCode[0];
        internal static bool mouse;

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        // Keys are held for the one frame that presses them.
        public static bool GetKey(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only the left button counts, and only in a frame the host sends as a click; any
            // other button gives false here, unlike Unity.
            return button == 0 && mouse;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public static class Resources
    {
        static List<(string path, Object asset)> assets = new List<(string, Object)>();

        // Registers an asset; a GameObject asset leaves the scene and never runs.
        public static void Add(string path, Object asset)
        {
            assets.Add((path, asset));
            if (asset is GameObject prefab)
                Engine.objects.RemoveAll(o => prefab.Tree().Contains(o));
        }

        public static T Load<T>(string path) where T : Object
        {
            return assets.Where(a => a.path == path).Select(a => a.asset).OfType<T>().FirstOrDefault();
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return assets.Where(a => a.path.StartsWith(path + "/")).Select(a => a.asset).OfType<T>().ToArray();
        }
    }

    // Runs the frames: 1/60 s each, with FixedUpdate and physics every 0.02 s of scaled time.
    public static class Engine
    {
        public static TextWriter output = Console.Out;
        public static bool quit;
        internal static double now;
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static List<(GameObject obj, double at)> destroys = new List<(GameObject, double)>();
        internal static int? load;
        internal static bool unloading;
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static double fixedNow;
        static int frame;

        public static void Print(string line)
        {
            output.WriteLine(line);
        }

        // Unloading destroys the scene's objects; what their OnDestroy makes stays behind in the next scene.
        public static void Load(int index)
        {
            List<GameObject> old = objects.ToList();
            unloading = true;
            foreach (GameObject obj in old)
                SendAll(obj, "OnDestroy", null);
            unloading = false;
            old.ForEach(o => o.destroyed = true);
            objects.RemoveAll(old.Contains);
            routines.Clear();
            invokes.Clear();
            destroys.Clear();
            contacts.Clear();
            SceneManagement.SceneManager.buildSettings[index]();
        }

        public static void Step(bool mouse = false, params KeyCode[] keys)
        {
            Input.down = keys;
            Input.mouse = mouse;
            frame++;
            // Every frame is a fixed 1/60 s of scaled time, unlike Unity, which measures real
            // frame time. At scale 1 the 0.02 s fixed step therefore runs on five frames out of
            // six.
            Time.deltaTime = Time.timeScale / 60f;
            now += Time.deltaTime;
            StartPending();
            while (fixedNow + 0.02 <= now + 1e-9)
            {
                fixedNow += 0.02;
                Time.fixedTime = (float)fixedNow;
                float delta = Time.deltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                Physics();
                Time.deltaTime = delta;
                StartPending();
            }
            Broadcast("Update");
            foreach (var invoke in invokes.Where(i => i.at <= now).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.owner.gameObject.destroyed)
                    Call(invoke.owner, Method(invoke.owner, invoke.method), null);
            }
            foreach (Coroutine coroutine in routines.Where(r => r.resume <= now && r.frame < frame).ToList())
                if (routines.Contains(coroutine))
                    Resume(coroutine);
            EndFrame();
            Input.down = new KeyCode[0];
            Input.mouse = false;
        }

        static void EndFrame()
        {
            foreach (var destroy in destroys.Where(d => d.at <= now).ToList())
            {
                destroys.Remove(destroy);
                if (destroy.obj == null || destroy.obj.destroyed)
                    continue;
                foreach (GameObject obj in destroy.obj.Tree().ToList())
                {
                    if (obj.activeInHierarchy)
                        SendAll(obj, "OnDestroy", null);
                    obj.destroyed = true;
                    objects.Remove(obj);
                }
                destroy.obj.transform.parent?.children.Remove(destroy.obj.transform);
            }
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            invokes.RemoveAll(i => i.owner.gameObject.destroyed);
            if (load != null)
            {
                int index = load.Value;
                load = null;
                Load(index);
            }
        }

        internal static void Resume(Coroutine coroutine)
        {
            coroutine.frame = frame;
            try
            {
                if (coroutine.routine.MoveNext())
                {
                    WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
                    coroutine.resume = now + (wait == null ? 0 : wait.seconds);
                    return;
                }
            }
            catch (Exception e)
            {
                Report(e, coroutine.owner, "coroutine");
            }
            routines.Remove(coroutine);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
        }

        static void StartPending()
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
                if (behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
                if (behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.destroyed)
                    Send(behaviour, message);
        }

        // A collider's messages also go to the Rigidbody2D on its root, as Unity sends them to the attached body.
        static void Deliver(Collider2D collider, string message, object argument)
        {
            SendAll(collider.gameObject, message, argument);
            GameObject root = Root(collider);
            if (root != collider.gameObject && root.GetComponent<Rigidbody2D>() != null)
                SendAll(root, message, argument);
        }

        static void SendAll(GameObject obj, string message, object argument)
        {
            foreach (Component component in obj.components.ToList())
                if (obj.activeInHierarchy)
                    Send(component, message, argument);
        }

        internal static void Send(Component component, string message, object argument = null)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && behaviour.enabled)
                Call(behaviour, Method(behaviour, message), argument);
        }

        static MethodInfo Method(MonoBehaviour behaviour, string name)
        {
            return behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);
        }

        static void Call(MonoBehaviour behaviour, MethodInfo method, object argument)
        {
            if (method == null)
                return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, behaviour, method.Name);
            }
        }

        static void Report(Exception e, MonoBehaviour behaviour, string where)
        {
            Print(e.GetType().Name + ": " + e.Message + " (" + behaviour.GetType().Name + "." + where + ")");
        }

        static GameObject Root(Component component)
        {
            Transform transform = component.transform;
            while (transform.parent != null)
                transform = transform.parent;
            return transform.gameObject;
        }

        /// <summary>
        /// Every collider is compared as an axis-aligned box of its size, capsules and polygons
        /// too, with rotation ignored; Unity uses each collider's real shape.
        /// </summary>
        static bool Touch(Collider2D a, Collider2D b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            return Math.Abs(d.x) <= (a.size.x + b.size.x) / 2 + 1e-4 && Math.Abs(d.y) <= (a.size.y + b.size.y) / 2 + 1e-4;
        }

        /// <summary>
        /// Only gravity and landing are simulated: a falling body stops on top of a solid collider
        /// it overlaps, but nothing blocks sideways or upward motion, unlike Unity's full 2D
        /// physics.
        /// </summary>
        static void Physics()
        {
            List<GameObject> active = objects.Where(o => o.activeInHierarchy).ToList();
            List<Collider2D> colliders = active.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            foreach (Rigidbody2D body in active.SelectMany(o => o.components.OfType<Rigidbody2D>()))
            {
                body.velocity.y -= 9.81f * body.gravityScale * 0.02f;
                body.transform.position += new Vector3(body.velocity.x, body.velocity.y) * 0.02f;
                foreach (Collider2D own in colliders.Where(c => Root(c) == body.gameObject && !c.isTrigger))
                    foreach (Collider2D other in colliders.Where(c => !c.isTrigger && Root(c) != Root(own)))
                        if (body.velocity.y <= 0 && Touch(own, other))
                        {
                            // Falling onto a solid collider: rest on its top.
                            Vector3 position = body.transform.position;
                            position.y += other.transform.position.y + other.size.y / 2 - (position.y - own.size.y / 2);
                            body.transform.position = position;
                            body.velocity.y = 0;
                        }
            }
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Root(colliders[i]) != Root(colliders[j]) && Touch(colliders[i], colliders[j]))
                        touching.Add((colliders[i], colliders[j]));
            // Only Enter messages are sent, for pairs that were not touching at the previous step.
            // There is no Exit or Stay, and pairs with no Rigidbody2D get them too, which Unity
            // would not report.
            foreach ((Collider2D a, Collider2D b) in touching.Where(p => !contacts.Contains(p)).ToList())
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Deliver(a, "OnTriggerEnter2D", b);
                    Deliver(b, "OnTriggerEnter2D", a);
                }
                else
                {
                    Deliver(a, "OnCollisionEnter2D", new Collision2D { transform = b.transform });
                    Deliver(b, "OnCollisionEnter2D", new Collision2D { transform = a.transform });
                }
            }
            contacts = touching;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public bool isLoaded { get; internal set; }
    }

    public static class SceneManager
    {
        // Unity's build settings: the host registers a builder per scene.
        public static List<Action> buildSettings = new List<Action>();

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.load = sceneBuildIndex;
        }
    }
}
