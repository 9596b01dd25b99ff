/*
 * Fills a skill card: the icon shows the given skill, while the name and description come from a
 * new level-1 skill created from its id.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetSkillBox : MonoBehaviour
{
    public PetSkillImage skillImage;
    public Text skillText;
    public Text skillExplain;

    public Image bgImage;

    public void SetSkill(Skill data)
    {
        skillImage.SetSkill(data);
        Skill skill = SkillManager.CreateSkill(data.id, 1);
        skillText.text = skill.name;
        bgImage.color = Color.white;
        skillExplain.text = skill.valueTips;
    }
}
