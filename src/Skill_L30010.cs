/// <summary>
/// Sets the reducesMPConsume role property to 0.05 per level, so level 4 passes 0.2 to it.
/// </summary>
public class Skill_L30010 : Skill
{
    public static new string Name { get { return "法力节能"; } }
    public override string valueTips { get { return "魔法消耗减少" + SP("reducesMPConsume"); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("reducesMPConsume", level * 0.05f);
    }
}
