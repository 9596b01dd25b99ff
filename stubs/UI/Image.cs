// Stand-in for Unity's UI module (UnityEngine.UI.Image): the engine is not rebuilt; the sprite and fill are kept, not drawn.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public Sprite sprite;

        float m_FillAmount = 1f;

        // Clamped to 0..1 as in Unity.
        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = value < 0f ? 0f : value > 1f ? 1f : value; }
        }
    }
}
