/*
 * A card that teaches a skill picked by LearnSkillCardCommand. Assigning skill also rewrites the
 * card's name and explanation, and Code serialises the skill as "id,level".
 */
using UnityEngine;

public class Card_10000 : Card
{
    Skill m_skill;
    public Skill skill
    {
        get
        {
            return m_skill;
        }
        set
        {
            m_skill = value;
            explain = skill.valueTips;
            // The shown level is level + 1, so a skill at level 2 displays Lv.3; an active or
            // passive tag follows.
            name = string.Format("{0} <color=#EEFF70>Lv.{1}</color>", skill.name, skill.level + 1);
            name += " <color=#FD5000>("+ (skill is IActiveSkill ? "主动" : "被动") + ")</color>";
        }
    }

    protected override void PropertyHandle()
    {
        repeat = true;

        // A skill is drawn only while none is set, so a repeated PropertyHandle keeps the same
        // skill. If the command yields none, skill stays null.
        if (skill == null)
        {
            LearnSkillCardCommand command = new LearnSkillCardCommand();
            SetCardCommand(command);

            if(command.skill != null)
            {
                skill = command.skill;
                // The int overload excludes the maximum, so levelOriginal is 1, 2 or 3.
                skill.levelOriginal = Random.Range(1, 4);
            }
        }
    }

    public override string Code
    {
        get
        {
            string code = "";

            code += skill.id + "," + skill.level;

            return code;
        }
    }
}
