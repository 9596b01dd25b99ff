using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one skill (a bag slot or a card on offer) with its name, level and experience; a null
/// skill empties it, and the caller may then write its own text.
/// </summary>
public class SkillRectBox : MonoBehaviour
{
    public SkillImage skillImage;
    public Text nameText;
    public Text expText;

    public void SetSkill(Skill skill)
    {
        skillImage.SetSkill(skill);
        if (skill == null)
        {
            nameText.text = "";
            expText.text = "";
            return;
        }
        nameText.text = skill.name + " Lv." + skill.level;
        expText.text = "Exp " + skill.exp.Counting() + "/" + skill.needExp.Counting();
    }
}
