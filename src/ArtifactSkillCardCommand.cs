/// <summary>
/// Picks an artifact the way the artifact reward does (level 3 draws grades 3 to 5, other levels 1
/// to 3); dressing gives it to the role, undressing removes it again.
/// </summary>
public class ArtifactSkillCardCommand : CardCommand
{
    public Skill skill;

    Skill m_Added;

    public ArtifactSkillCardCommand(int level)
    {
        skill = SkillManager.CreateSkill(SkillManager.GetSkillReward(SkillManager.GetArtifactReward(level, 1))[0].id, 1);
    }

    public override void Execute(Player role)
    {
        m_Added = role.skillArtifactController.AddSkill(skill);
    }

    public override void Undo(Player role)
    {
        if (m_Added != null) role.skillArtifactController.RemoveSkill(m_Added);
        m_Added = null;
    }
}
