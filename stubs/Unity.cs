// Stand-in for the Unity engine: only what this project calls, and the frame loop.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : System.Attribute { }

    public enum Color { black, red }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class MonoBehaviour
    {
        internal GameObject gameObject;
        internal bool awake;
        internal List<(int frame, string method)> invokes = new();
        public void Invoke(string methodName, float time) => invokes.Add((Engine.frame + (int)(time * 50 + 0.5f), methodName));
        /// <summary>
        /// Finds only non-public methods; Unity calls messages such as FixedUpdate whatever their
        /// access.
        /// </summary>
        internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var script = new T { gameObject = this };
            Engine.scripts.Add(script);
            return script;
        }

        public void SetActive(bool value)
        {
            // Unity would also call OnEnable on activation; this stub never does.
            if (activeSelf && !value)
                foreach (var script in Engine.scripts.FindAll(s => s.gameObject == this)) script.Call("OnDisable");
            activeSelf = value;
        }
    }

    // Unity's frame loop, at the fixed step of 0.02 s.
    public static class Engine
    {
        internal static readonly List<MonoBehaviour> scripts = new();
        internal static int frame;

        public static void Run(float seconds)
        {
            for (int end = frame + (int)(seconds * 50 + 0.5f); frame < end; frame++)
                foreach (var script in scripts.FindAll(s => s.gameObject.activeSelf))
                {
                    // Unlike Unity, Awake waits for Run and Start never runs.
                    if (!script.awake) script.Call("Awake");
                    script.awake = true;
                    script.Call("FixedUpdate");
                    foreach (var invoke in script.invokes.FindAll(i => i.frame <= frame))
                    {
                        script.invokes.Remove(invoke);
                        script.Call(invoke.method);
                    }
                }
        }
    }
}

namespace UnityEngine.UI { public class Text { public string text = ""; public Color color; } }

namespace TMPro { }
