// Stand-in for Unity's UI module (UnityEngine.UI.LayoutRebuilder): the engine is not rebuilt; nothing is drawn or measured, so there is no layout to rebuild.
namespace UnityEngine.UI
{
    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }
}
