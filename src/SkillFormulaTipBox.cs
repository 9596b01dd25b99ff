/*
 * Tooltip for one skill, showing its icon, name, level, experience and value tips.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillFormulaTipBox : MonoBehaviour
{
    public SkillImage skillImage;
    public Text text;
    public Text text1;
    // Start is called before the first frame update
    void Start()
    {
        // Start clears the icon and the heading before any SetSkill call.
        skillImage.SetSkill("");
        text.text = "";
    }

    public void SetSkill(Skill skill)
    {
        skillImage.SetSkill(skill);
        text.text = string.Format("{0}  Lv.{1}  Exp {2}", skill.name, skill.level, skill.expRate.P());
        text1.text = skill.valueTips;
    }
}
