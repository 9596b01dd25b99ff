using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Secret stage choice: an AdventurePlane whose buttons up to the highest unlocked stage are
/// enabled; AdventureMediator starts the chosen stage.
/// </summary>
public class AdventurePanel : BasePanel
{
    public AdventurePlane adventurePlane;
    public Button exitBtn;

    void Start()
    {
        exitBtn.onClick.AddListener(ClosePanel);
    }

    public override void OpenPanel(object obj = null)
    {
        base.OpenPanel(obj);
        adventurePlane.UpdateButtonState(MonoSingleton<MissionManager>.Instance.unlockSecretSceneProgress);
    }
}
