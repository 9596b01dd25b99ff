/*
 * Turns a guide id string into showing the matching guide object on the UI manager's guide panel,
 * and also holds one flag per guide plus an event that carries a string for listeners.
 */
using UnityEngine;
using UnityEngine.Events;

public class GuideManager : MonoSingleton<GuideManager>
{
    public GuideManagerEvent onGuide { get; set; } = new GuideManagerEvent();
    public bool battleGuide, skillSpoilsGuide, petPlane1Guide, petPlane2Guide, petPlane3Guide, talentGuide;
    public void Open(string id)
    {
        // Ids are matched exactly and case-sensitively. An id with no case here activates nothing,
        // and opening one guide does not hide any other.
        switch (id)
        {
            case "BattleGuide":
                UIManager.Instance.guidePanel.battleGuide.SetActive(true);
                break;
            case "SkillSpoilsGuide":
                UIManager.Instance.guidePanel.skillSpoilsGuide.SetActive(true);
                break;
            case "PetPlane1Guide":
                UIManager.Instance.guidePanel.petPlane1Guide.SetActive(true);
                break;
            case "PetPlane2Guide":
                UIManager.Instance.guidePanel.petPlane2Guide.SetActive(true);
                break;
            case "PetPlane3Guide":
                UIManager.Instance.guidePanel.petPlane3Guide.SetActive(true);
                break;
            case "TalentGuide":
                UIManager.Instance.guidePanel.talentGuide.SetActive(true);
                break;
        }
    }
    public class GuideManagerEvent : UnityEvent<string> { }
}
