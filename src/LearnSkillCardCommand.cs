using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks a random unlocked card skill when made; dressing teaches it to the role, undressing
/// removes it again. skill stays null when no card skill is unlocked.
/// </summary>
public class LearnSkillCardCommand : CardCommand
{
    public Skill skill;

    Skill m_Learned;

    public LearnSkillCardCommand()
    {
        List<string> list = SkillManager.cardList.FindAll(id => Singleton<PlayerManager>.Instance.HasUnlockSkill(id));
        if (list.Count > 0) skill = SkillManager.CreateSkill(list[Random.Range(0, list.Count)], 1);
    }

    public override void Execute(Player role)
    {
        if (skill != null) m_Learned = role.skillCardController.AddSkill(skill);
    }

    public override void Undo(Player role)
    {
        if (m_Learned != null) role.skillCardController.RemoveSkill(m_Learned);
        m_Learned = null;
    }
}
