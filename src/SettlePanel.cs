using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the settlement texts and exit button; PostwarMediator fills them in and wires them.
/// </summary>
public class SettlePanel : BasePanel
{
    public Text nameText;
    public Text levelText;
    public Text missionText;

    public Text soulStoneText;

    public Button exitBtn;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
