// Stand-in for DOTween's UI module (DG.Tweening.DOTweenModuleUI): the plug-in is not rebuilt; tweens on a RectTransform.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        /// <summary>
        /// Unlike DOTween's DOAnchorPosX, this stub takes no snapping argument, so positions are
        /// never rounded.
        /// </summary>
        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            float start = 0f;
            return new Tweener(target, duration, () => start = target.anchoredPosition.x, t =>
                target.anchoredPosition = new Vector2(start + (endValue - start) * t, target.anchoredPosition.y));
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            Vector2 start = default(Vector2);
            return new Tweener(target, duration, () => start = target.sizeDelta, t =>
                target.sizeDelta = new Vector2(start.x + (endValue.x - start.x) * t, start.y + (endValue.y - start.y) * t));
        }
    }
}
