// Stands in for the Unity engine: it holds the running scene and runs its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The host fills the scene of the given name with new GameObjects; the engine has no scenes of its own.
        public static Action<string> build;
        public static bool quit;
        internal static string levelAsked;
        internal static List<GameObject> objects = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Load(string name)
        {
            foreach (GameObject go in objects)
            {
                go.inScene = false;
            }
            objects.Clear();
            touching.Clear();
            levelAsked = null;
            Application.loadedLevelName = name;
            build(name);
        }

        // Takes an object and its children out of the scene, to be copied by Instantiate.
        public static GameObject Prefab(GameObject go)
        {
            Remove(go);
            return go;
        }

        // Start once on each new script, FixedUpdate, a physics step, Update; then the frame's input is
        // cleared and a level asked for is loaded.
        public static void Frame()
        {
            foreach (MonoBehaviour script in Live<MonoBehaviour>().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            Live<MonoBehaviour>().ForEach(script => Send(script, "FixedUpdate"));
            Step();
            Live<MonoBehaviour>().ForEach(script => Send(script, "Update"));
            Input.Clear();
            if (levelAsked != null)
            {
                Load(levelAsked);
            }
        }

        // Gravity into velocity, velocity into position; each two colliders that begin to overlap tell
        // the scripts of both objects, each with the other's collider.
        static void Step()
        {
            foreach (Rigidbody2D body in Live<Rigidbody2D>())
            {
                body.velocity = body.velocity + Physics2D.gravity * (body.gravityScale * Time.deltaTime);
                body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
            }
            List<Collider2D> colliders = Live<Collider2D>();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || !a.Overlaps(b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(script => Send(script, "OnTriggerEnter2D", b));
                        b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(script => Send(script, "OnTriggerEnter2D", a));
                    }
                }
            }
            touching = now;
        }

        // The scripts' messages are private, so they are found by name.
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && script.gameObject.activeInHierarchy)
            {
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        // Active objects, and their components of the type, in scene order.
        internal static List<T> Live<T>()
        {
            List<GameObject> live = objects.Where(go => go.activeInHierarchy).ToList();
            return live.OfType<T>().Concat(live.SelectMany(go => go.components.OfType<T>())).ToList();
        }

        internal static void Remove(GameObject go)
        {
            go.inScene = false;
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                Remove(child.gameObject);
            }
        }
    }
}
