/*
 * Difficulty selection panel that raises onChange with a difficulty number when a DifficultyBox is
 * clicked. Fixed boxes get DifficultyData 1, 2, 3 and so on in child order. The box named "free"
 * sends the value chosen with the left and right buttons, which step it by count from a floor of
 * 2500.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DifficultyPanel : BasePanel
{
    public class DifficultyPanelEvent : UnityEngine.Events.UnityEvent<int> { }
    public DifficultyPanelEvent onChange { get; set; } = new DifficultyPanelEvent();

    public Button left;
    public Button right;
    public Text text;


    public int count;
    public int current;
    void Start()
    {
        count = 200;
        current = 2500;

        // Boxes come in hierarchy order, and i only advances for fixed boxes, so the "free" box
        // does not use up a number.
        var boxs = this.GetComponentsInChildren<DifficultyBox>();
        int i = 1;
        DifficultyData free = null;
        foreach (var item in boxs)
        {
            if (item.name == "free")
            {
                free = DifficultyData.Get(current);
                // The lambda reads current when clicked, so the value the arrows chose is handed on
                // without adding the listener again.
                item.GetComponent<Button>().onClick.AddListener(() => onChange.Invoke(current));
                item.levelText.text = free.difficultyTextData.name;
                item.expText.text = free.difficultyTextData.smText;
            }
            else
            {
                var data = DifficultyData.Get(i);
                item.GetComponent<Button>().onClick.AddListener(()=>onChange.Invoke(data.difficulty));
                item.levelText.text = data.difficultyTextData.name;
                item.expText.text = data.difficultyTextData.smText;
                i++;
            }

        }
        left.onClick.AddListener(() => {
            // Stepping down never goes below 2500: from 2600, a step of 200 would give 2400, so
            // the value is set to 2500 instead.
            if (current - count < 2500)
            {
                current = 2500;
            }
            else
            {
                current -= count;
            }
            this.text.text = current.ToString();

            free = DifficultyData.Get(current);
        });
        right.onClick.AddListener(() => {
            // Stepping up has no upper limit here.
            current += count;
            this.text.text = current.ToString();
            free = DifficultyData.Get(current);
        });
        this.text.text = current.ToString();
    }
}
