// Stand-in for DOTween's Tween and Tweener (DG.Tweening): the plug-in is not rebuilt; a plain tween moved by the engine loop's game time.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal UnityEngine.Object target;
        internal float duration;
        internal float delay;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal bool isIndependentUpdate;
        internal bool isPlaying = true;
        internal bool active = true;

        // startup reads the start value when the tween begins (after its delay); apply sets the
        // value at an eased position from 0 (start) to 1 (end).
        readonly Action startup;
        readonly Action<float> apply;
        bool started;
        float elapsed;

        internal Tween(UnityEngine.Object target, float duration, Action startup, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            this.apply = apply;
            DOTween.Add(this);
        }

        internal void Update(float deltaTime)
        {
            // A tween whose target is destroyed stops.
            if (target == null)
            {
                active = false;
                return;
            }
            if (!isPlaying) return;
            elapsed += deltaTime;
            if (elapsed < delay) return;
            if (!started)
            {
                started = true;
                startup();
            }
            float position = elapsed - delay;
            int loop = duration > 0 ? (int)(position / duration) : int.MaxValue;
            bool done = loops >= 0 && loop >= loops;
            float t;
            if (done)
            {
                loop = loops - 1;
                t = 1f;
            }
            else t = duration > 0 ? (position - loop * duration) / duration : 1f;
            // Yoyo runs every second loop backwards.
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            apply(Evaluate(t));
            if (done)
            {
                active = false;
                Callback(onComplete);
            }
        }

        // Jumps to the end and calls onComplete; a tween that loops forever has no end.
        internal void Complete()
        {
            if (loops < 0) return;
            if (!started)
            {
                started = true;
                startup();
            }
            apply(Evaluate(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f));
            Callback(onComplete);
        }

        float Evaluate(float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InCirc: return -((float)Math.Sqrt(1f - t * t) - 1f);
                default: return -t * (t - 2f);
            }
        }

        // As DOTween's safe mode: an error in a callback is logged and the tweens go on.
        static void Callback(TweenCallback callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(UnityEngine.Object target, float duration, Action startup, Action<float> apply)
            : base(target, duration, startup, apply)
        {
        }
    }
}
