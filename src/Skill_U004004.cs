/// <summary>
/// Attaches thunder at 0.02 per level, so level 5 gives 0.1; the tip reads it through Extension.P.
/// </summary>
public class Skill_U004004 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("提升的闪电伤害增加" + Extension.T(Extension.P(K("thunder").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("thunder", level * 0.02f);
    }
}
