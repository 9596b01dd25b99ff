using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A node of the talent tree (its id is the talent id). It can be raised when every preceding node
/// is learned and talent points are left; unlearned nodes are grey.
/// </summary>
public class TalentImage : GameImage
{
    public Image selectImage;
    public Text levelText;
    public TalentImage[] preTalents;
    public TalentCondition canUp;

    /// <summary>
    /// Level the player has in this talent, 0 when not learned.
    /// </summary>
    public int level { get; private set; }

    public void UpdateTalent()
    {
        Talent talent = TalentManager.GetTalent(id);
        List<Skill> skills = Singleton<PlayerManager>.Instance.GetSkills(id);
        level = skills.Count > 0 ? skills[0].level : 0;
        image.sprite = SkillManager.GetSkillSprite(id);
        levelText.text = level + "/" + talent.maxLevel;
        if (level > 0) Recovery(); else SetGray();

        if (level >= talent.maxLevel)
            canUp = TalentCondition.None;
        else if (preTalents != null && System.Array.Exists(preTalents, t => t.level == 0))
            canUp = TalentCondition.Condition;
        else if (Singleton<PlayerManager>.Instance.talentCount <= 0)
            canUp = TalentCondition.Count;
        else
            canUp = TalentCondition.Can;
    }
}
