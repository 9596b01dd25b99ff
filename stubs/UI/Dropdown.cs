// Stand-in for Unity's UI module (UnityEngine.UI.Dropdown): the engine is not rebuilt; no list opens, the host sets value, which fires onValueChanged.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;

            public OptionData()
            {
            }

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        public class DropdownEvent : UnityEvent<int>
        {
        }

        public DropdownEvent onValueChanged = new DropdownEvent();

        // The Text that shows the chosen option.
        public Text captionText;

        public List<OptionData> options { get; set; } = new List<OptionData>();

        int m_Value;

        // As in Unity: nothing happens for the same value or with no options; otherwise the value is
        // clamped to the options, shown in the caption, and reported.
        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || options.Count == 0) return;
                m_Value = value < 0 ? 0 : value > options.Count - 1 ? options.Count - 1 : value;
                RefreshShownValue();
                onValueChanged.Invoke(m_Value);
            }
        }

        public void RefreshShownValue()
        {
            if (captionText == null) return;
            captionText.text = options.Count > 0 ? options[m_Value < options.Count ? m_Value : options.Count - 1].text : "";
        }
    }
}
