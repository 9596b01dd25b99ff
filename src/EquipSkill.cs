/// <summary>
/// Skill whose level adds the owner's equipSkillLevel bonus to its base level, capped at maxLevel,
/// so a base of 3 with bonus 4 and maximum 5 gives 5; without a role or property it stays at the
/// base.
/// </summary>
public class EquipSkill : Skill
{
    //增加等级
    public override int level
    {
        get
        {
            if (!role || role.property == null)
            {
                return this.m_levelOriginal;
            }
            int l = this.m_levelOriginal + (int)role.property.equipSkillLevel.value;
            if (l > maxLevel)
            {
                l = maxLevel;
            }

            return l;
        }
    }
}
