/*
 * Fills a skill card's name, explanation and image, either from a skill id checked against the
 * player's unlocks or from an existing skill object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillCard : MonoBehaviour
{
    public Text cardNameText;
    public Text explainText;
    public SkillImage skillImage;

    public void SetSkillByPlayer(string id)
    {
        // A fresh level 1 skill is made only for display. Its levelOriginal is set to
        // Constant.showSkillLevel before its tips are read.
        var skill = SkillManager.CreateSkill(id, 1);
        skill.levelOriginal = Constant.showSkillLevel;
        if (Singleton<PlayerManager>.Instance.HasUnlockSkill(id))
        {
            // Ids containing an uppercase C or S get the bare name. Uncapped skills (maxLevel
            // int.MaxValue) show a cap of 1, and others show the unlocked level over maxLevel; for
            // example, 3 unlocked of 5 gives (3 / 5). Locked skills show 0 in place of the level.
            if (id.Contains("C") || id.Contains("S"))
            {
                cardNameText.text = skill.fullName;
            }
            else if (skill.maxLevel == int.MaxValue)
            {
                cardNameText.text = $"{skill.fullName}\n({Singleton<PlayerManager>.Instance.GetUnlockSkillLevel(id)} / 1)";
            }
            else
            {
                cardNameText.text = $"{skill.fullName}\n({Singleton<PlayerManager>.Instance.GetUnlockSkillLevel(id)} / {skill.maxLevel})";
            }
        }
        else
        {
            if (id.Contains("C") || id.Contains("S"))
            {
                cardNameText.text = skill.fullName;
            }
            else if (skill.maxLevel == int.MaxValue)
            {
                cardNameText.text = $"{skill.fullName}\n(0 / 1)";
            }
            else
            {
                cardNameText.text = $"{skill.fullName}\n(0 / {skill.maxLevel})";
            }
        }

        explainText.text = $"{skill.valueTips}\n\n<size=24>{skill.attachValueTips}</size>";
        skillImage.SetSkill(skill);
    }

    public void SetSkill(Skill skill, bool buy = false)
    {
        // Null clears the card, including the image, through SetSkill("").
        if (skill == null)
        {
            cardNameText.text = "";
            explainText.text = "";
            skillImage.SetSkill("");
            return;
        }

        // Cards to buy show just the name. Otherwise the level over maxLevel appears, unless the
        // skill is uncapped.
        if (buy)
        {
            cardNameText.text = skill.fullName;
            explainText.text = $"{skill.valueTips}\n\n<size=24>{skill.attachValueTips}</size>";
        }
        else
        {
            if (skill.maxLevel == int.MaxValue)
            {
                cardNameText.text = skill.fullName;
            }
            else
            {
                cardNameText.text = $"{skill.fullName}\n({skill.level} / {skill.maxLevel})";
            }
            explainText.text = $"{skill.valueTips}\n\n<size=24>{skill.attachValueTips}</size>";
        }
        skillImage.SetSkill(skill);
    }
}
