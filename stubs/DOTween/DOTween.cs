// Stand-in for DOTween's DG.Tweening.DOTween: the plug-in is not rebuilt; it keeps the live tweens and moves them each frame of the engine loop.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static bool subscribed;

        internal static void Add(Tween tween)
        {
            if (!subscribed)
            {
                subscribed = true;
                EngineLoop.Updating += Update;
            }
            tweens.Add(tween);
        }

        // Tweens made by a callback during this frame start on the next one.
        static void Update()
        {
            foreach (var tween in tweens.ToArray())
            {
                if (tween.active) tween.Update(tween.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
            }
            tweens.RemoveAll(t => !t.active);
        }

        internal static int Kill(UnityEngine.Object target, bool complete)
        {
            int count = 0;
            foreach (var tween in tweens.ToArray())
            {
                if (!tween.active || (object)tween.target != target) continue;
                if (complete) tween.Complete();
                tween.active = false;
                count++;
            }
            return count;
        }

        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            // Unlike DOTween, which keeps separate capacities for tweeners and for sequences, this
            // stub only grows its one shared list to the sum of the two.
            if (tweens.Capacity < tweenersCapacity + sequencesCapacity) tweens.Capacity = tweenersCapacity + sequencesCapacity;
        }

        public static int PauseAll()
        {
            int count = 0;
            foreach (var tween in tweens)
            {
                if (!tween.active || !tween.isPlaying) continue;
                tween.isPlaying = false;
                count++;
            }
            return count;
        }

        public static int PlayAll()
        {
            int count = 0;
            foreach (var tween in tweens)
            {
                if (!tween.active || tween.isPlaying) continue;
                tween.isPlaying = true;
                count++;
            }
            return count;
        }
    }
}
