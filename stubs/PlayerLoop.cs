// Stand-in for the Unity engine's player loop, Time and Input: the host (the example or a test) runs
// the frames, holds the keys down and registers the scenes that the engine would load from files.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        LeftArrow,
        RightArrow
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        internal static int frameCount;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class PlayerLoop
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();

        public static void RegisterScene(string sceneName, Action build) => sceneBuilders[sceneName] = build;

        public static void PressKey(KeyCode key) => Input.keysDown.Add(key);

        /// <summary>
        /// Awake and Start once for each behaviour that has become active, Update for the active and
        /// enabled ones, then the coroutines that are due.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;

            foreach (MonoBehaviour behaviour in ActiveBehaviours().Where(x => !x.awoken))
            {
                behaviour.awoken = true;
                behaviour.SendMessage("Awake");
            }

            foreach (MonoBehaviour behaviour in ActiveBehaviours().Where(x => !x.started))
            {
                behaviour.started = true;
                behaviour.SendMessage("Start");
            }

            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (behaviour.isActiveAndEnabled)
                {
                    behaviour.SendMessage("Update");
                }
            }

            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutines.Contains(coroutine) && coroutine.IsDue)
                {
                    coroutine.Step();
                }
            }

            Input.keysDown.Clear();
        }

        public static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                behaviour.SendMessage("OnApplicationPause", paused);
            }
        }

        /// <summary>
        /// Destroys every object, kept ones too, so that a test starts from nothing.
        /// </summary>
        public static void Reset()
        {
            GameObject.all.Where(x => x.transform.parent is null).ToList().ForEach(Object.Destroy);
            coroutines.Clear();
            Input.keysDown.Clear();
        }

        private static List<MonoBehaviour> ActiveBehaviours() => Object.FindObjectsOfType<MonoBehaviour>().Where(x => x.isActiveAndEnabled).ToList();
    }
}
