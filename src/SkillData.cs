/// <summary>
/// Catalogue entry of one skill id; skill is the config instance, built from the id on first use.
/// </summary>
public class SkillData
{
    public string id;
    public int chest;
    public int chestLevel;
    public string prepose;

    private Skill m_Skill;
    public Skill skill
    {
        get
        {
            if (m_Skill == null)
            {
                m_Skill = SkillManager.CreateSkill(id, 1);
            }
            return m_Skill;
        }
    }
}
