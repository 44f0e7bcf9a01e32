// Stand-in for the Unity engine's player loop, not Unity itself: the host registers a builder for
// each build index, loads one and runs frames; each frame wakes, starts and updates the scripts,
// resumes their coroutines and Invoke calls in scaled time, and runs the async continuations
// posted to the loop's thread. What a player would see or hear is printed to Output.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The screen: one line for each change a player would see or hear.</summary>
        public static TextWriter Output = Console.Out;
        /// <summary>Exceptions thrown by the scripts; like Unity, the loop logs them and goes on.</summary>
        public static readonly List<string> Errors = new List<string>();
        /// <summary>Set by Application.Quit.</summary>
        public static bool Quit;

        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly LoopContext context = new LoopContext();
        internal static int sceneIndex = -1;
        static int? pending;
        static bool building;
        internal static float time;
        static int frame;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Register(int buildIndex, Action build) => builders[buildIndex] = build;

        /// <summary>Unloads the current scene (OnDisable, then dropped) and builds the one at buildIndex.</summary>
        public static void Load(int buildIndex)
        {
            SynchronizationContext.SetSynchronizationContext(context);
            foreach (GameObject o in objects.ToArray())
                if (o.activeSelf)
                    o.Disable();
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            sceneIndex = buildIndex;
            building = true;
            try { builders[buildIndex](); }
            finally { building = false; }
            Print("scene " + buildIndex + " loaded");
        }

        internal static void RequestLoad(int buildIndex) => pending = buildIndex;

        /// <summary>Runs one frame; realDelta is the real time since the last one.</summary>
        public static void Frame(float realDelta)
        {
            SynchronizationContext.SetSynchronizationContext(context);
            frame++;
            Time.deltaTime = realDelta * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                b.Wake();
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.gameObject.activeSelf)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.gameObject.activeSelf)
                    Send(b, "Update");
            foreach (Routine r in routines.ToArray())
                if (!r.dead && r.frame < frame && time >= r.wakeAt)
                    Step(r);
            routines.RemoveAll(r => r.dead);
            foreach (Invocation i in invokes.ToArray())
                if (time >= i.at && invokes.Remove(i))
                    Send(i.owner, i.method);
            context.Drain();
            Input.EndFrame();
            if (pending is int next)
            {
                pending = null;
                Load(next);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components)
                    if (c is MonoBehaviour b)
                        list.Add(b);
            return list;
        }

        /// <summary>Calls a script's message by name, private or public, as Unity does.</summary>
        public static void Send(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null)
                return;
            try { m.Invoke(b, null); }
            catch (TargetInvocationException e) { Fail(b.GetType().Name + "." + method, e.InnerException); }
        }

        static void Fail(string where, Exception e)
        {
            Errors.Add(where + ": " + e);
            Console.Error.WriteLine(where + ": " + e.GetType().Name + ": " + e.Message);
        }

        internal static void Print(string line)
        {
            if (!building)
                Output.WriteLine(line);
        }

        internal static void Start(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, it = routine };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            r.frame = frame;
            try
            {
                if (!r.it.MoveNext())
                    r.dead = true;
                else
                    r.wakeAt = time + (r.it.Current is WaitForSeconds w ? w.seconds : 0f);
            }
            catch (Exception e)
            {
                r.dead = true;
                Fail(r.owner.GetType().Name + " coroutine", e);
            }
        }

        internal static void StopRoutines(MonoBehaviour owner)
        {
            foreach (Routine r in routines)
                if (r.owner == owner)
                    r.dead = true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) =>
            invokes.Add(new Invocation { owner = owner, method = method, at = time + delay });

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator it;
            public float wakeAt;
            public int frame;
            public bool dead;
        }

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
        }

        /// <summary>Brings `await` continuations back to the loop's thread, where the next frame runs them.</summary>
        class LoopContext : SynchronizationContext
        {
            readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));

            public void Drain()
            {
                while (queue.TryDequeue(out var work))
                {
                    try { work.Item1(work.Item2); }
                    catch (Exception e) { Fail("async", e); }
                }
            }
        }
    }
}
