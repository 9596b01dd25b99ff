// Stand-in for DOTween's DG.Tweening.TweenExtensions: the plug-in is not rebuilt; pausing and resuming one tween.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween
        {
            t.isPlaying = false;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.isPlaying = true;
            return t;
        }
    }
}
