/*
 * Shows what a rest restored; the enter button closes the panel before raising onComplete.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class RestPanel : BasePanel
{

    public class MapPanelEvent : UnityEvent {   }

    public MapPanelEvent onComplete { get; set; } = new MapPanelEvent();

    public Button enterBtn;
    public Text explainText;

    // Start is called before the first frame update
    void Start()
    {
        enterBtn.onClick.AddListener(() => {
            ClosePanel();
            onComplete.Invoke();
        });
    }

    /// <summary>
    /// Builds four lines from hp, mp, petMp and talent with a blank line between each, then sets
    /// the text in one assignment.
    /// </summary>
    public void SetReward(RestData data)
    {
        string str = "";
        str += string.Format("你的生命值恢复了{0}\n", data.hp);
        str += "\n";
        str += string.Format("你的魔法值恢复了{0}\n", data.mp);
        str += "\n";
        str += string.Format("宠物的魔法值恢复了{0}\n", data.petMp);
        str += "\n";
        str += string.Format("你领悟到了 {0} 点天赋点\n", data.talent);

        explainText.text = str;
    }
}
