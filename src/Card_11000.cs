/*
 * A card like the skill-learning one that draws its skill from ArtifactSkillCardCommand using the
 * card's own level. It takes the skill's name and fixes levelOriginal at 1, and Code gives
 * "id,level".
 */
using UnityEngine;

public class Card_11000 : Card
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
            name = skill.name;
        }
    }

    protected override void PropertyHandle()
    {
        repeat = true;

        // Draws only while no skill is set; if the command yields none, skill stays null.
        if (skill == null)
        {
            ArtifactSkillCardCommand command = new ArtifactSkillCardCommand(level);
            SetCardCommand(command);

            if (command.skill != null)
            {
                skill = command.skill;
                skill.levelOriginal = 1;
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
