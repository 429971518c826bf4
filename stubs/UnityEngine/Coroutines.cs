// Stand-in for UnityEngine's coroutines and yield instructions (Unity is not part of this project).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal int waitFrame;
        internal float resumeTime;
        internal bool done;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    /// <summary>Unity runs these as nested enumerators: MoveNext returns keepWaiting.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float waitUntil = -1f;
        public float waitTime { get; set; }

        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (waitUntil < 0f) waitUntil = Time.realtimeSinceStartup + waitTime;
                if (Time.realtimeSinceStartup < waitUntil) return true;
                waitUntil = -1f;
                return false;
            }
        }
    }

    /// <summary>An operation that finishes later; a coroutine yielding it resumes once isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal float progressValue;
        bool allowActivation = true;
        internal Action<AsyncOperation> completedHandlers;

        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : progressValue; } }
        /// <summary>
        /// This stub only stores the flag and Complete ignores it. In Unity, setting it to false
        /// holds a scene load at 0.9 progress with isDone false.
        /// </summary>
        public bool allowSceneActivation { get { return allowActivation; } set { allowActivation = value; } }

        internal void Complete()
        {
            if (done) return;
            done = true;
            progressValue = 1f;
            Action<AsyncOperation> h = completedHandlers;
            completedHandlers = null;
            if (h != null) h(this);
        }
    }

    /// <summary>Runs the coroutines of all behaviours; stepped twice a frame by PlayerHost.</summary>
    internal sealed class CoroutineScheduler
    {
        readonly List<Coroutine> running = new List<Coroutine>();

        internal Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine co = new Coroutine { owner = owner, methodName = methodName };
            co.stack.Push(routine);
            running.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>Moves the coroutine on until it yields something to wait for, or ends.</summary>
        void Advance(Coroutine co)
        {
            while (!co.done && co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, co.owner);
                    Finish(co);
                    return;
                }
                if (co.done) return;
                if (!moved)
                {
                    co.stack.Pop();
                    continue;
                }
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.waitingOn = current;
                co.waitFrame = Time.frameCount;
                WaitForSeconds wfs = current as WaitForSeconds;
                if (wfs != null) co.resumeTime = Time.time + wfs.seconds;
                return;
            }
            Finish(co);
        }

        void Finish(Coroutine co)
        {
            co.done = true;
            co.stack.Clear();
            running.Remove(co);
        }

        bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.waitingOn;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (w is AsyncOperation) return co.waitFrame < Time.frameCount && ((AsyncOperation)w).isDone;
            // WaitForFixedUpdate, null and any other yielded value resume on the first step of a
            // later frame that is not the end-of-frame step. Unity resumes WaitForFixedUpdate
            // after the physics step.
            if (co.waitFrame >= Time.frameCount) return false;
            if (w is WaitForSeconds) return Time.time >= co.resumeTime;
            return true;
        }

        internal void Step(bool endOfFrame)
        {
            foreach (Coroutine co in running.ToArray())
            {
                if (co.done) continue;
                MonoBehaviour b = co.owner;
                if (b.destroyed || b.gameObject == null || !b.gameObject.activeInHierarchy) { Finish(co); continue; }
                if (Ready(co, endOfFrame)) Advance(co);
            }
        }

        internal void Stop(MonoBehaviour owner, Coroutine co)
        {
            if (co != null && co.owner == owner) Finish(co);
        }

        internal void StopNamed(MonoBehaviour owner, string prefix)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == owner && co.methodName != null && co.methodName.StartsWith(prefix)) Finish(co);
        }

        internal void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == owner) Finish(co);
        }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float frameTime)
        {
            frameCount++;
            unscaledDeltaTime = frameTime;
            unscaledTime += frameTime;
            deltaTime = frameTime * timeScale;
            time += deltaTime;
        }
    }
}
