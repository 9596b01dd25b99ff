using UnityEngine.UI;

/// <summary>
/// The dialog Alert.Show opens with an AlertData: the text, an OK button and, when a callback was
/// given, a cancel button. Either button closes the panel and then runs its callback with the data.
/// </summary>
public class AlertPanel : BasePanel
{
    public Text text;
    public Button okBtn;
    public Button cancelBtn;

    AlertData m_Data;

    void Awake()
    {
        okBtn.onClick.AddListener(() =>
        {
            um.ClosePanel(this);
            m_Data.ok?.Invoke(m_Data.data);
        });
        cancelBtn.onClick.AddListener(() =>
        {
            um.ClosePanel(this);
            m_Data.cancel?.Invoke(m_Data.data);
        });
    }

    public override void OpenPanel(object obj = null)
    {
        base.OpenPanel(obj);
        m_Data = obj as AlertData;
        text.text = m_Data.text;
        // A plain message has only OK; a question also offers cancel.
        cancelBtn.gameObject.SetActive(m_Data.ok != null || m_Data.cancel != null);
    }
}
