// Stand-in for Unity's UI module (UnityEngine.UI.Text): the engine is not rebuilt; the text is kept, not drawn.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        string m_Text = "";

        // Unity keeps "" for null.
        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }
}
