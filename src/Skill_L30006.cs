using static Extension;

public class Skill_L30006 : Skill
{
    public static new string Name { get { return "技能需要金币减少"; } }
    public override string valueTips { get { return "技能需要金币减少" + T(P(K("cardGoldReduce").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        // The value is 0.1 per level, which lowers the skill gold cost.
        SetRoleProperty("cardGoldReduce", level * 0.1f);
    }
}
