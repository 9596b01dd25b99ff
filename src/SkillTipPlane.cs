using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pop-up card with one skill's details; callers show it, its exit button hides it.
/// </summary>
public class SkillTipPlane : MonoBehaviour
{
    public SkillCard skillCard;
    public Button exitBtn;

    void Start()
    {
        exitBtn.onClick.AddListener(() =>
        {
            gameObject.SetActive(false);
        });
    }

    public void SetSkill(Skill skill)
    {
        skillCard.SetSkill(skill);
    }
}
