/// <summary>
/// Adds 0.5 × level to the role's gainGold property. simpleTips replaces the short description with
/// fixed text.
/// </summary>
public class Skill_S1005001 : Skill
{
    static public string Name { get { return "飞龙探云手秘籍"; } }
    public override string simpleTips
    {
        get
        {
            return "你没有手，但是你有鸡爪！";
        }
    }
    public override string valueTips
    { get { return $"金币获取速率提高{Extension.T(Extension.P(K("gainGold").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("gainGold", 0.5f * level);
    }
}
