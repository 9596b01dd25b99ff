// Stand-in for Unity's UI module (UnityEngine.UI.InputField): the engine is not rebuilt; there is no keyboard, the host sets text.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        string m_Text = "";

        // Unity keeps "" for null.
        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }
}
