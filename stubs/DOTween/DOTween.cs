// Stand-in for DOTween (DG.Tweening), an outside tween library that no registry serves. Only the members the code calls:
// DOTween.TotalPlayingTweens and DOTween.KillAll (SandyLuaIO.setCurrentScene), the DOGetter/DOSetter and TweenCallback
// delegates that DelegateFactory and the binders name, with DOTween.To(getter, setter, end, duration) and
// Tween.OnComplete/Pause that Lua calls on them, and the types the binders register (DOTween, DOTweenAnimation, Ease,
// Core.ABSAnimationComponent). Tweens are stepped each frame by a hidden driver object.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class ABSAnimationComponent : MonoBehaviour
    {
    }

    /// <summary>Steps the running tweens once per frame.</summary>
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Step(Time.deltaTime);
        }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset = 0,
        Linear = 1,
    }

    /// <summary>A float tween from the getter's value to the end value over the duration, linear.</summary>
    public class Tween
    {
        internal DOGetter<float> getter;
        internal DOSetter<float> setter;
        internal float startValue;
        internal float endValue;
        internal float duration;
        internal float elapsed;
        internal bool started;
        TweenCallback onComplete;

        public bool active { get; internal set; } = true;
        public bool isPlaying { get; internal set; } = true;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        public Tween Pause()
        {
            isPlaying = false;
            return this;
        }

        /// <summary>Stops the tween; with complete it first jumps to the end and calls OnComplete.</summary>
        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) Finish();
            active = false;
            isPlaying = false;
        }

        internal void Step(float dt)
        {
            if (!started)
            {
                startValue = getter();
                started = true;
            }
            elapsed += dt;
            if (elapsed >= duration)
            {
                Finish();
                active = false;
                isPlaying = false;
                return;
            }
            setter(startValue + (endValue - startValue) * (elapsed / duration));
        }

        void Finish()
        {
            setter(endValue);
            if (onComplete != null) onComplete();
        }
    }

    public class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static GameObject driver;

        public static Tween To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            if (driver == null)
            {
                driver = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(driver);
                driver.AddComponent<DOTweenComponent>();
            }
            Tween t = new Tween();
            t.getter = getter;
            t.setter = setter;
            t.endValue = endValue;
            t.duration = duration;
            tweens.Add(t);
            return t;
        }

        public static int TotalPlayingTweens()
        {
            return tweens.FindAll(t => t.active && t.isPlaying).Count;
        }

        /// <summary>Kills every tween (completing them first when complete is true); returns how many.</summary>
        public static int KillAll(bool complete = false)
        {
            Tween[] all = tweens.ToArray();
            tweens.Clear();
            int n = 0;
            foreach (Tween t in all)
            {
                if (!t.active) continue;
                t.Kill(complete);
                n++;
            }
            return n;
        }

        internal static void Step(float dt)
        {
            foreach (Tween t in tweens.ToArray())
                if (t.active && t.isPlaying) t.Step(dt);
            tweens.RemoveAll(t => !t.active);
        }
    }

    public class DOTweenAnimation : ABSAnimationComponent
    {
    }
}
