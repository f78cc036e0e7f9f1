// Stand-in for the Unity engine's player loop, time and log: the host calls Frame.Step to run one frame
// (Start, Update, LateUpdate, coroutines, timers, then the end-of-frame destruction).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; } = 1f / 60f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Frame
    {
        static readonly List<KeyValuePair<float, Object>> doomed = new List<KeyValuePair<float, Object>>();
        static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
        static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

        internal static void Schedule(Object obj, float at) { doomed.Add(new KeyValuePair<float, Object>(at, obj)); }
        internal static void Later(float at, Action action) { timers.Add(new KeyValuePair<float, Action>(at, action)); }
        internal static void Run(MonoBehaviour owner, IEnumerator routine) { routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine)); }

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            var behaviours = Object.Live.OfType<MonoBehaviour>().ToArray();
            foreach (var b in behaviours)
                if (b && b.isActiveAndEnabled && !b.started) { b.started = true; Hierarchy.Message(b, "Start"); }
            foreach (var b in behaviours) if (b && b.started && b.isActiveAndEnabled) Hierarchy.Message(b, "Update");
            foreach (var b in behaviours) if (b && b.started && b.isActiveAndEnabled) Hierarchy.Message(b, "LateUpdate");
            foreach (var timer in timers.Where(t => t.Key <= Time.time).ToArray()) { timers.Remove(timer); timer.Value(); }
            // Coroutines resume here, after LateUpdate, and once every frame whatever they yield.
            // Unity resumes coroutines that yield null between Update and LateUpdate, and it waits
            // on yield instructions such as WaitForSeconds.
            foreach (var routine in routines.ToArray())
                if (!routine.Key || !routine.Value.MoveNext()) routines.Remove(routine);
            foreach (var item in doomed.Where(d => d.Key <= Time.time).ToArray()) { doomed.Remove(item); Object.DestroyImmediate(item.Value); }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }
}
