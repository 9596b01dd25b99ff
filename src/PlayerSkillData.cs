/*
 * Shows one skill's icon, name and level, and stores the skill for later use.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSkillData : MonoBehaviour
{
    public SkillImage skillImage;
    public Text skillName;
    public Text skillLevel;
    public GameImage tipBtn;
    public Skill skill;

    public void SetSkill(Skill skill)
    {
        // The level is printed in skillLevel, so the icon does not show it.
        skillImage.isShowLevel = false;
        skillImage.SetSkill(skill);
        skillName.text = skill.name;
        skillLevel.text = "Lv. " + skill.level;
        this.skill = skill;
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
