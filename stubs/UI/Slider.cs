// Stand-in for Unity's UI module (UnityEngine.UI.Slider): the engine is not rebuilt; the host sets value, which fires onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        public SliderEvent onValueChanged = new SliderEvent();

        public float minValue = 0f;
        public float maxValue = 1f;

        float m_Value;

        // Clamped to minValue..maxValue; the event fires only on a change, as in Unity.
        public virtual float value
        {
            get { return m_Value; }
            set
            {
                float v = value < minValue ? minValue : value > maxValue ? maxValue : value;
                if (m_Value == v) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
