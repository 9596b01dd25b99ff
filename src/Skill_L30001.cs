/*
 * Sets cardSkillExpReduce to −0.1 per level, a negative value, so level 3 passes −0.3 to the role
 * property.
 */
using static Extension;

public class Skill_L30001 : Skill
{
    public static new string Name { get { return "技能升级需要经验减少"; } }
    public override string valueTips { get { return "技能升级需要经验" + T(P(K("cardSkillExpReduce").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("cardSkillExpReduce", level * -0.1f);
    }
}
