/*
 * Sets arrowGoldReduce to −0.1 per level, so level 2 passes −0.2. The sign is negative, as with
 * cardSkillExpReduce.
 */
using static Extension;

public class Skill_L30002 : Skill
{
    public static new string Name { get { return "升级金币减少"; } }
    public override string valueTips { get { return "升级需要金币减少" + T(P(K("arrowGoldReduce").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("arrowGoldReduce", level * -0.1f);
    }
}
