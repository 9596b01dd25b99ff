// Stand-in for DOTween's DG.Tweening.ShortcutExtensions: the plug-in is not rebuilt; tweens on a Transform, and DOKill.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = default(Vector3);
            return new Tweener(target, duration, () => start = target.localScale, t => target.localScale = Lerp(start, endValue, t));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = default(Vector3);
            return new Tweener(target, duration, () => start = target.position, t => target.position = Lerp(start, endValue, t));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = default(Vector3);
            return new Tweener(target, duration, () => start = target.localPosition, t => target.localPosition = Lerp(start, endValue, t));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            float start = 0f;
            return new Tweener(target, duration, () => start = target.localPosition.y, t =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, start + (endValue - start) * t, p.z);
            });
        }

        // Moves through the waypoints from the current local position, at an even speed along the
        // straight lines between them (the resolution of the length estimate is not needed for that).
        // CatmullRom passes through the same points on a smooth curve.
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            Vector3[] points = null;
            float[] lengths = null;
            float total = 0f;
            return new Tweener(target, duration, () =>
            {
                points = new Vector3[path.Length + 1];
                points[0] = target.localPosition;
                Array.Copy(path, 0, points, 1, path.Length);
                lengths = new float[path.Length];
                for (int i = 0; i < lengths.Length; i++)
                {
                    lengths[i] = Vector3.Distance(points[i], points[i + 1]);
                    total += lengths[i];
                }
            }, t =>
            {
                if (lengths.Length == 0)
                {
                    target.localPosition = points[0];
                    return;
                }
                float distance = t * total;
                int i = 0;
                while (i < lengths.Length - 1 && distance > lengths[i])
                {
                    distance -= lengths[i];
                    i++;
                }
                float s = lengths[i] > 0f ? Math.Min(distance / lengths[i], 1f) : 1f;
                if (pathType == PathType.Linear)
                {
                    target.localPosition = Lerp(points[i], points[i + 1], s);
                    return;
                }
                // The missing neighbours at the ends are mirrored.
                Vector3 p1 = points[i], p2 = points[i + 1];
                Vector3 p0 = i > 0 ? points[i - 1] : Lerp(p2, p1, 2f);
                Vector3 p3 = i + 2 < points.Length ? points[i + 2] : Lerp(p1, p2, 2f);
                target.localPosition = new Vector3(CatmullRom(p0.x, p1.x, p2.x, p3.x, s), CatmullRom(p0.y, p1.y, p2.y, p3.y, s), CatmullRom(p0.z, p1.z, p2.z, p3.z, s));
            });
        }

        // Kills the tweens on the target, first taking them to their end when complete is true;
        // returns how many were killed.
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        static float CatmullRom(float p0, float p1, float p2, float p3, float s)
        {
            return 0.5f * (2f * p1 + (p2 - p0) * s + (2f * p0 - 5f * p1 + 4f * p2 - p3) * s * s + (3f * p1 - p0 - 3f * p2 + p3) * s * s * s);
        }
    }
}
